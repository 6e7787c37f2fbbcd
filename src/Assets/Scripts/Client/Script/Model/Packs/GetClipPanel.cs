/*
 * Shows a pop-up that offers items for watching a rewarded video ad, and plays the transition m_t0
 * when it opens. Pressing close plays that transition in reverse, then fires the registered close
 * callbacks. Starting an ad unbinds the buttons. Success grants items and opens a reward panel.
 * Failure binds the buttons again and shows a prompt.
 */
using System.Collections.Generic;
using Talvenor.Box;
using UnityEngine;

public class GetClipPanel : BasePanelManager
{
    protected UI_con_getClip m_panel;
    protected SystemTools.VoidCallBack m_closeCall;
    protected SystemTools.VoidCallBack m_notSeeVideoCall;
    /// <summary>
    /// Set to true when an ad starts and never reset, so after any ad attempt, even a failed one,
    /// closing skips the not-seen-video callback.
    /// </summary>
    protected bool m_seeVideo;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Box", "Box", "con_getClip"); }
    }

    public void SetNotSeeVideoCall(SystemTools.VoidCallBack call)
    {
        // Callbacks are combined with +=, so repeated calls stack and each one runs on close.
        m_notSeeVideoCall += call;
    }

    protected override void ViewInit()
    {
        m_panel = (UI_con_getClip)m_mainView.ui;
        m_panel.m_t0.Play();
        BindEvent();
    }

    protected void BindEvent()
    {
        m_panel.m_GetClip.m_btn_close.onClick.Add(OnCloseClick);
        m_panel.m_GetClip.m_btn_vedio.onClick.Add(OnVedioClick);
        m_panel.m_n0.onClick.Add(OnCloseClick);
    }

    protected void RemoveEvent()
    {
        m_panel.m_GetClip.m_btn_close.onClick.Remove(OnCloseClick);
        m_panel.m_GetClip.m_btn_vedio.onClick.Remove(OnVedioClick);
        m_panel.m_n0.onClick.Remove(OnCloseClick);
    }

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    protected void ClosePanel()
    {
        OnClosePanel(0);

        if (m_closeCall != null)
        {
            m_closeCall();
        }

        if (!m_seeVideo && m_notSeeVideoCall != null)
        {
            m_notSeeVideoCall();
        }
    }

    protected void OnCloseClick()
    {
        // The panel closes only once the reverse transition has finished.
        m_panel.m_t0.PlayReverse(ClosePanel);
    }

    protected void OnVedioClick()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            m_seeVideo = true;
            // Unbinding stops a second close or ad request while the ad plays; AdvFaild binds the
            // buttons again.
            RemoveEvent();
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
        }
    }

    void AdvFaild()
    {
        BindEvent();
        PromptPanel panel = CreatePanel<PromptPanel>("PromptPanel");
        if (SDKMannger.IsOpnVideoAD)
        {
            panel.SetPrompt(SDKMannger.NoVideoDes);
        }
        else
        {
            panel.SetPrompt(SDKMannger.NoRewardDes);
        }
    }

    void AdvSuccess()
    {
        UMengMannger.Instance.logADSuiPianPack();
        // Grants five of item 4001004, the same item and count listed in the reward panel below.
        ItemSystem.GetInstance().PlusItem(4001004, 5);
                VipSystem.GetInstance().ToolClipAdvOpen = false;
        ClosePanel();
        List<PropItemInfo> propInfo = new List<PropItemInfo>();
        PropItemInfo info = new PropItemInfo(4001004, 5);
        propInfo.Add(info);
        FishPropPanel fishPropPanel = CreatePanel<FishPropPanel>("FishPropPanel");
        fishPropPanel.SetProp(propInfo);
    }
}
