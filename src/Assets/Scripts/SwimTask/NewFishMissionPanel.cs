/*
 * Lists the current swim tasks with a countdown to their refresh, shows gold and diamond counters,
 * and may pop up a gift after a failed level. ViewInit subscribes to currency events, builds the
 * list, starts the one-second timer, binds the buttons after the opening animation and registers
 * ClosePanel with PanelManager. When the countdown passes zero, SwimTaskSystem refreshes the tasks
 * and the list is rebuilt. OnCloseClick unregisters from PanelManager and plays the close
 * animation. The end of that animation calls ClosePanel, which drops the subscriptions and runs
 * the close callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Talvenor.Cover;
using FairyGUI;
using static SystemTools;

public class NewFishMissionPanel : BasePanelManager
{
	UI_yc_main_jiangli m_panel;
	VoidCallBack m_closeCall;
	public NewFishMissionPanel()
	{
	
	}
	public void SetCloseCall(VoidCallBack call)
	{
		m_closeCall += call;
	}
	protected override PackageDat package
	{
		get
		{
			return new PackageDat("fairyGui/Cover", "Cover", "yc_main_jiangli");
		}
	}

	protected override void ViewInit()
	{
		m_panel = (UI_yc_main_jiangli)m_mainView.ui;
		Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(UpdataGoldCount);
		Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(UpdataDiamondCount);
		
		InitFace();
		m_panel.m_OpenPanel.Play(BindEvent);
		Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
		ShowGift();
	}
	void ShowGift()
	{
		// The failed-level flag is reset to Null before the gift opens, so the gift appears once
		// per failure. IsFish chooses which of the two gift ids is shown.
		if (Singleton<SwimTaskSystem>.GetInstance().LevelType == LevelPassType.Faild)
		{
			Singleton<SwimTaskSystem>.GetInstance().LevelType = LevelPassType.Null;
			if (!Singleton<PanelManager>.GetInstance().IsFish)
			{
				Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5.0f);
				panel.SetGiftId(1108);
			}
			else
			{
				Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5.0f);
				panel.SetGiftId(1128);
			}
		}
	}
	protected override void ExtendInit()
	{
		UIPackage.AddPackage("fairyGui/Main");
		UIPackage.AddPackage("fairyGui/FishBox");
		UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_ban_01"), typeof(ItemSwimTaskExt));
	}

	void UpdataGoldCount()
	{
		m_panel.m_currency_01.m_currency_05.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
	}

	void UpdataDiamondCount()
	{
		m_panel.m_currency_01.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
	}
	public void ClosePanel()
	{
		Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(UpdataGoldCount);
		Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(UpdataDiamondCount);
		OnClosePanel();
		if (m_closeCall != null)
		{
			m_closeCall();
		}
	}
	void InitFace()
	{

		AddItem();
		SetTime();

	}
	void SetTime()
	{
		// Calls UpdataTime by name immediately and then once every second.
		this.InvokeRepeating("UpdataTime", 0.0f, 1.0f);
	}
	void UpdataTime()
	{
		// Seconds left is the saved end time minus the current game time. For example, 1000 - 940
		// gives 60, which is then formatted into m_font_04.
		int time = (int)(Singleton<SwimTaskSystem>.GetInstance().GetSaveData().m_time - GameTimeSystem.GetInstance().GetTime());
		// Once the time has run out, the tasks are refreshed and the list is rebuilt, and the
		// label is left unchanged for that tick.
		if (time < 0)
		{
			Singleton<SwimTaskSystem>.GetInstance().RefreshTask();
			AddItem();
			return;
		}
		m_panel.m_font_04.text = GameTimeSystem.GetInstance().GetTimeString(time);
    }
	void AddItem()
	{
		GObject[] getChild = m_panel.m_list_01.GetChildren();
		for (int i = getChild.Length - 1; i >= 0; i--)
		{
			getChild[i].Dispose();
		}
		List<swimtaskdata> taskdata = Singleton<SwimTaskSystem>.GetInstance().GetSaveData().m_allTask;
		for (int j = 0; j < taskdata.Count; j++)
		{
			swimmingtask swt = ReadXml.Instance.m_swimTask[taskdata[j].m_id];
			// Tasks tied to a fish (isFishMission other than -1) are listed only if the player
			// owns that fish. Because j is the index in the full task list, hidden tasks leave
			// gaps in the indexes passed to the items.
			if (swt.isFishMission != -1)
			{
				if (Singleton<FishSystem>.GetInstance().FishIsHave(swt.isFishMission))
				{
					ItemSwimTaskExt item = UIPackage.CreateObject("Cover", "yc_ban_01") as ItemSwimTaskExt;
					item.SetItemInfo(j, taskdata[j]);
					m_panel.m_list_01.AddChild(item);
				}
			}
			else
			{
				ItemSwimTaskExt item = UIPackage.CreateObject("Cover", "yc_ban_01") as ItemSwimTaskExt;
				item.SetItemInfo(j, taskdata[j]);
				m_panel.m_list_01.AddChild(item);

			}
		}
	}
	void BindEvent()
	{
		m_panel.m_currency_01.m_btn_plus1.onClick.Add(OnPlusGoldClick);
		m_panel.m_currency_01.m_btn_plus2.onClick.Add(OnPlusDiamondClick);
		m_panel.m_yc_button_close.onClick.Add(OnCloseClick);
		m_panel.m_Main_10_1.onClick.Add(OnHelpClick);
	}
	void OnPlusGoldClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
		ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", 0.0f);
	}

	void OnPlusDiamondClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
		ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", 0.0f);
	}
	public void OnCloseClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
		// Clears the PoolTask flag and takes ClosePanel off PanelManager's close list before the
		// animation calls ClosePanel here.
		PanelManager.GetInstance().PoolTask = false;
		PanelManager.GetInstance().RemoveCloseCallBack(ClosePanel);
		m_panel.m_ClosePanel.Play(ClosePanel);
	}
	void OnHelpClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
	}
}
