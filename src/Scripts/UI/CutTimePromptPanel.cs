/*
 * Shows a prompt for shortening a pool upgrade's remaining time, either by paying diamonds or by
 * watching a rewarded video ad. ViewInit must run before SetInfo, because SetInfo writes into
 * m_panel. SetInfo stores the remaining time and schedules the panel to close itself when that
 * time runs out. Each successful ad cuts 3000 (10 × min) from the time and reschedules the close,
 * while paying diamonds finishes the build at once. The diamond label tracks ItemSystem changes
 * from ViewInit until ClosePanel removes the listener.
 */
using UnityEngine;
using Talvenor.Cover;
using FairyGUI;

public class CutTimePromptPanel : BasePanelManager
{
    UI_con_cutTime m_panel;
    PoolInfo m_info;
    float m_time;
    SystemTools.IntCallBack m_cutTimeCall;

    /// <summary>
    /// Length of one time step. The displayed cost is one diamond per step, and a successful ad
    /// removes ten steps.
    /// </summary>
    int min = 300;
    public CutTimePromptPanel()
    {

    }

    protected override PackageDat package { get { return new PackageDat("fairyGui/Cover", "Cover", "con_cutTime"); } }
    protected override void ViewInit()
    {
        m_panel = (UI_con_cutTime)m_mainView.ui;
        // Buttons are bound only once the opening transition completes, so clicks during the
        // animation do nothing.
        m_panel.m_ban.m_OpenPanel.Play(BindEvent);
        m_panel.m_ban.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(DiamondCount);
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            m_panel.m_ban.m_c1.selectedIndex = 0;
        }
        else
        {
            m_panel.m_ban.m_c1.selectedIndex = 1;
        }
    }

    void DiamondCount()
    {
        m_panel.m_ban.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }

    void BindEvent()
    {
        m_panel.m_ban.m_btn_close.onClick.Add(OnCancelClick);
        // Both the NO button and the ad button lead to the same ad flow.
        m_panel.m_ban.m_NO.onClick.Add(OnAdvClick);
        m_panel.m_ban.m_Cover_08.onClick.Add(OnSureClick);
        m_panel.m_ban.m_btn_adv.onClick.Add(OnAdvClick);
    }

    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Box");
    }

    public void SetInfo(float time, PoolInfo info, SystemTools.IntCallBack call)
    {
        m_info = info;
        m_time = time;
        // Counts started steps plus one on exact multiples. A time of 650 gives (int)(2.17 + 1) =
        // 3, and a time of 600 also gives 3.
        int count = (int)(time / min + 1);
        m_panel.m_ban.m_Cover_07.text = count.ToString();
        m_cutTimeCall += call;
        // The panel closes itself after m_time seconds unless an ad shortens the time first.
        Invoke("ClosePanel", m_time);
    }

    void ClosePanel()
    {
        OnClosePanel();
        Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(DiamondCount);
    }

    void OnAdvClick()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
        }
    }

    void AdvFaild()
    {
        PromptPanel tempPanel = CreatePanel<PromptPanel>("PromptPanel");
        if (SDKMannger.IsOpnVideoAD)
        {
            tempPanel.SetPrompt(SDKMannger.NoVideoDes);
        }
        else
        {
            tempPanel.SetPrompt(SDKMannger.NoRewardDes);
        }
    }

    void AdvSuccess()
    {
        UMengMannger.Instance.logADBuildingAddSpeed();
        Singleton<PoolLevelUpSystem>.GetInstance().CutTime(m_info.pool_id, m_info.levelUp_pos, min, 10);
        // Worked case: an m_time of 3500 becomes 500. The label then reads (int)(1.67 + 1) = 2,
        // and the close is rescheduled 500 seconds out.
        m_time -= min * 10;
        if (m_cutTimeCall != null)
        {
            m_cutTimeCall(10*min);
        }

        if (m_time <= 0)
        {
            Singleton<PoolLevelUpSystem>.GetInstance().SetFinishTime(m_info);
            GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().BuildFinish();
            m_panel.m_ban.m_ClosePanel.Play(ClosePanel);
            ClosePanel();
        }
        else
        {
            int count = (int)(m_time / min + 1);
            m_panel.m_ban.m_Cover_07.text = count.ToString();
            CancelInvoke("ClosePanel");
            Invoke("ClosePanel", m_time);
        }
    }

    void OnCancelClick()
    {
        m_panel.m_ban.m_ClosePanel.Play(ClosePanel);
    }

    void OnSureClick()
    {
        // Uses the same formula as the label, so the charge matches the count last shown to the
        // player.
        int cutDiamond = (int)(m_time / min + 1);
        if (Singleton<ItemSystem>.GetInstance().DiamondCount >= cutDiamond)
        {
            Singleton<ItemSystem>.GetInstance().DiamondCount -= cutDiamond;
            Singleton<PoolLevelUpSystem>.GetInstance().SetFinishTime(m_info);
            GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().BuildFinish();
            m_panel.m_ban.m_ClosePanel.Play(ClosePanel);
        }
        else
        {
            Gift2Panel panel = CreatePanel<Gift2Panel>("Gift2Panel");
            panel.SetGiftId(1114);
        }
    }
}
