/*
 * Same flow as the clip popup, but a successful ad adds 3 to HeartNum and 1 to AdvForPoolPower,
 * then shows item 105 ×3 in a FishPropPanel. Here m_seeVideo is set only when video ads are
 * reported open. The click handlers stay bound while the ad plays. A failed ad shows a prompt
 * whose text depends on SDKMannger.IsOpnVideoAD.
 */
using System.Collections.Generic;
using Talvenor.Box;
using UnityEngine;

public class GetPowerPanel : BasePanelManager
{
	protected UI_con_getPower m_panel;
	protected SystemTools.VoidCallBack m_closeCall;
    protected SystemTools.VoidCallBack m_notSeeCall;

    protected bool m_seeVideo;

    public GetPowerPanel()
    {
	}

	protected override PackageDat package
	{
		get { return new PackageDat("fairyGui/Box", "Box", "con_getPower"); }
	}

    public void SetNotSeeCall(SystemTools.VoidCallBack call)
    {
        // Handlers stack with +=. All of them run on close, but only if no ad was started.
        m_notSeeCall += call;
    }

    protected override void ViewInit()
	{
		m_panel = (UI_con_getPower)m_mainView.ui;
		m_panel.m_t0.Play();
		BindEvent();
	}

	protected void BindEvent()
	{
		m_panel.m_power.m_btn_close.onClick.Add(OnCloseClick);
		m_panel.m_power.m_btn_vedio.onClick.Add(OnVedioClick);
		m_panel.m_n1.onClick.Add(OnCloseClick);
	}

	protected void RemoveEvent()
	{
		m_panel.m_power.m_btn_close.onClick.Remove(OnCloseClick);
		m_panel.m_power.m_btn_vedio.onClick.Remove(OnVedioClick);
		m_panel.m_n1.onClick.Remove(OnCloseClick);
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

		// When video ads are off, pressing the button leaves m_seeVideo false, so this callback
		// still fires on close.
		if (!m_seeVideo && m_notSeeCall != null)
		{
			m_notSeeCall();
		}
	}

	protected void OnCloseClick()
	{
		// The view closes only when the reverse transition completes.
		m_panel.m_t0.PlayReverse(ClosePanel);
	}

	protected void OnVedioClick()
	{
		if (SDKMannger.Instance.getIsOpenViodeAD())
		{
			m_seeVideo = true;
			// m_seeVideo is set before the request, so a failed ad still suppresses the not-seen
			// callback.
			SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
		}
	}

	void AdvFaild()
	{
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
        		UMengMannger.Instance.logADPowerPack();
		PlayerInfoSystem.GetInstance().HeartNum += 3;
		VipSystem.GetInstance().AdvForPoolPower += 1;
		// ClosePanel runs after the stats change and before the reward popup is created.
		ClosePanel();
		List<PropItemInfo> propInfo = new List<PropItemInfo>();
		PropItemInfo info = new PropItemInfo(105, 3);
		propInfo.Add(info);
		FishPropPanel fishPropPanel = CreatePanel<FishPropPanel>("FishPropPanel");
		fishPropPanel.SetProp(propInfo);
	}
}
