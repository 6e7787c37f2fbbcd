/*
 * Shows a trial gift button that counts down once per second after SetTime is called. Clicking the
 * button opens Gift3Panel for gift 1133. The panel closes when that gift completes or when the
 * countdown passes zero. Both paths go through ClosePanel, which adjusts the panel z-order before
 * closing.
 */
using FairyGUI;
using Talvenor.Shop;
using UnityEngine;

public class TryGift4Panel : BasePanelManager
{
    private UI_shop_ban_shiwan_022 m_panel;
    private int m_time;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "shop_ban_shiwan_022");
        }
    }
    protected override void ViewInit()
    {
        m_panel = (UI_shop_ban_shiwan_022)m_mainView.ui;
        BindEvent();
        m_panel.m_shop_button_shiwan.m_t0.Play();
    }

    private void BindEvent()
    {
        m_panel.m_shop_button_shiwan.onClick.Add(OnGiftClick);
    }

    private void OnGiftClick()
    {
        // The name check prevents a second Gift3Panel from being opened while one already exists.
        if (GameObject.Find("Gift3Panel") == null)
        {
            Gift3Panel obj = BasePanelManager.CreatePanel<Gift3Panel>("Gift3Panel", 0f);
            obj.SetGiftId(1133);
            // After the gift flow finishes, the player system is told and this panel closes.
            obj.m_call = SetGiftFinish;
        }
    }

    private void SetGiftFinish()//回调
    {
        Singleton<PlayerInfoSystem>.GetInstance().TalvenorGiftFinish();
        ClosePanel();
    }

    private void ClosePanel()
    {
        SingletonRenvilin<GameUIPanelController>.Instance.AddPanelZorder();
        OnClosePanel(0);
    }

    public void SetTime(int time)
    {
        m_time = time;
        // The first tick runs immediately, so the first value shown is time minus one. SetTime(3)
        // shows 2, 1 and 0, then closes on the fourth tick.
        InvokeRepeating("UpdataTime", 0, 1f);
    }

    private void UpdataTime()
    {
        m_time--;
        if (m_time < 0)
        {
            // The repeating invoke is cancelled before closing so the tick stops firing.
            CancelInvoke("UpdataTime");
            ClosePanel();
        }
        else
        {
            m_panel.m_shop_button_shiwan.m_font_time.text = SystemTools.GetTimeTwoString(m_time, "o");
        }
    }
}
