/*
 * Plays the box-opening sequence for a reward list that the caller passes with SetProp right after
 * CreatePanel. ViewInit shows a banner ad, and one second later ShowModel drops a 3D box into a
 * RenderImage. At 0.21 s, ShowBoxEff adds a smoke effect and enables taps. Each tap reveals the
 * next reward, adds it to ItemSystem and runs a chain (t0, then GetEff, ChangeNum1 and HideEff)
 * that counts the owned amount up. A tap after the last reward closes the panel.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using FairyGUI;
using Talvenor.Box;
using UnityEngine;

public class BoxPropPanel : BasePanelManager
{
    private UI_Box_open m_box;
    protected List<random_item> m_allProp;
    /// <summary>
    /// Index of the next reward to reveal, which also equals the number already revealed.
    /// </summary>
    protected int m_index = 0;
    private GameObject m_boxModel;
    private BoxAction m_boxAction;
    private RenderImage m_boxImg;
    /// <summary>
    /// The current reward amount and the owned amount before adding it; ChangeNum combines both.
    /// </summary>
    private int m_propNum = 0;
    private int m_haveNum = 0;
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Box", "Box", "Box_open");
        }
    }

    private SystemTools.VoidCallBack m_closeCallBack;
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }
    protected override void ViewInit()
    {
        m_box = (UI_Box_open)m_mainView.ui;
        m_boxImg = new RenderImage(m_box.m_graph_box);
        PlayOpenPanelAni();
        Invoke("ShowModel", 1);
        SDKMannger.Instance.onCreateBannerAD();
    }

    protected void ShowModel()
    {

        m_boxModel = m_boxImg.LoadBoxModel("box_01");
        m_boxAction = m_boxModel.GetComponentInChildren<BoxAction>();
        m_boxImg.SetRenderImagePos(new Vector3(-0.18f, 0.19f, 6.77f));
        m_boxImg.SetRotate(Quaternion.Euler(new Vector3(6, 151, -2.2f)));
        // The box moves to its resting position over 0.2 s; ShowBoxEff is scheduled just after, at
        // 0.21 s.
        DOTween.To(() => { return m_boxImg.RenderImagePos; }, x => m_boxImg.RenderImagePos = x,
            new Vector3(-0.18f, -1.06f, 5.35f), 0.2f);
        m_boxAction.PlayDown();
        Invoke("ShowBoxEff", 0.21f);
    }

    private void ShowBoxEff()
    {
        AudioManager.Instance.Play(167);
        GameObject eff = SystemTools.GetEffectObject("effect_yan");
        GoWrapper wrapper = new GoWrapper(eff);
        m_box.m_Graph_boxDown.SetNativeObject(wrapper);
        BindEvent();
    }

    public void SetProp(List<random_item> allProp)
    {
        m_allProp = allProp;
    }

    protected void OnOpenClick()
    {
        // Needs m_allProp set by SetProp. The handler is removed so extra taps cannot skip ahead;
        // ChangeNum1 rebinds it a second later.
        if (m_index < m_allProp.Count)
        {
            AudioManager.Instance.Play(143);
            m_box.m_Box_ban.m_graph_eff.visible = false;
            m_box.m_graph_touch.onClick.Remove(OnOpenClick);
            m_boxAction.PlayJump();
            m_propNum = m_allProp[m_index].item_count;
            m_box.m_Box_ban.m_font_num.text = "jia" + m_propNum;
            ItemData data = Singleton<ItemSystem>.GetInstance().GetItemData(m_allProp[m_index].item_id);
            // Shows the count before PlusItem adds the reward, so the tween can count up from it.
            m_box.m_Box_ban.m_currency_05.text = data.m_haveNum.ToString();
            m_haveNum = data.m_haveNum;
            Singleton<ItemSystem>.GetInstance().PlusItem(m_allProp[m_index].item_id, m_allProp[m_index].item_count);
            m_box.m_t0.Play(GetEff);
            m_box.m_Box_ban.m_zzq_money01.url =
                UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(m_allProp[m_index].item_id).item_icon);
            m_box.m_Box_ban.m_zzq_money03.url =
                UIPackage.GetItemURL("Main",
                    Singleton<ItemSystem>.GetInstance().GetItemInfo(m_allProp[m_index].item_id).item_icon);
            // Incremented before HidePackage, which therefore receives the number revealed, for
            // example 1 after the first tap.
            m_index++;
            m_boxAction.HidePackage(m_index);
        }
        else
        {
            AudioManager.Instance.Play(141);
            PlayClosePanelAni(ClosePanel);
        }
    }

    private void ClosePanel()
    {
        SDKMannger.Instance.onCloseBannerAD();
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }

        // The RenderImage is disposed after the callbacks and before the panel closes.
        m_boxImg.Dispose();
        OnClosePanel();
    }

    private void GetEff()
    {
        Invoke("ChangeNum1", 0.3f);
    }

    private void ChangeNum1()
    {
        Invoke("BindEvent",1);
        m_box.m_Box_ban.m_graph_eff.visible = true;
        GameObject eff = SystemTools.GetEffectObject("effect_tuowei");
        GoWrapper wrapper = new GoWrapper(eff);
        m_box.m_Box_ban.m_graph_eff.SetNativeObject(wrapper);
        m_box.m_Box_ban.m_fly.Play(HideEff);
    }

    private void HideEff()
    {
        // num tweens from m_propNum to 0 over 0.3 s. With 50 owned and a reward of 20, the text
        // runs from 50 to 70.
        DOTween.To(() => m_propNum, ChangeNum, 0, 0.3f);
        GameObject eff = SystemTools.GetEffectObject("effect_zha");
        GoWrapper wrapper = new GoWrapper(eff);
        m_box.m_Box_ban.m_graph_eff.SetNativeObject(wrapper);
    }

    private void BindEvent()
    {
        m_box.m_graph_touch.onClick.Add(OnOpenClick);
    }

    private void ChangeNum(int num)
    {
        m_box.m_Box_ban.m_currency_05.text = (m_haveNum+m_propNum -num).ToString();
    }
}
