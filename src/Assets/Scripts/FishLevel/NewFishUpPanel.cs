/*
 * Shows the fish the player owns as a list of upgrade items, with live gold and diamond counters
 * and a close button. ViewInit fills the list, subscribes the counters to ItemSystem, and binds
 * the buttons only once the opening animation finishes. AddFishItem is handed to each item and to
 * any shop opened here, so the list is rebuilt after those change something. ClosePanel removes
 * the subscriptions, closes the view and then runs the callbacks collected by SetCloseBack.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Prompt;
using static SystemTools;
using UnityEngine;
using Talvenor.Cover;

public class NewFishUpPanel : BasePanelManager
{
	UI_yc_main_siyang m_panel;
	/// <summary>
	/// Multicast delegate: every SetCloseBack call adds another handler, and all of them run after
	/// the panel closes.
	/// </summary>
	VoidCallBack m_call;
	public NewFishUpPanel()
	{
	
	}
	public void SetCloseBack(VoidCallBack call)
	{
		m_call += call;
	}
	protected override PackageDat package
	{
		get
		{
			return new PackageDat("fairyGui/Prompt", "Prompt", "yc_main_siyang");
		}
	}

	protected override void ViewInit()
	{
		m_panel = (UI_yc_main_siyang)m_mainView.ui;
		
		InitFace();
		// Buttons are bound in the animation's completion callback, so clicks during the opening
		// animation do nothing.
		m_panel.m_OpenPanel.Play(BindEvent);
		Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(new ItemSystem.PlayerCallBack(UpdataGoldCount));
		Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(new ItemSystem.PlayerCallBack(UpdataDiamondCount));

	}

	protected override void ExtendInit()
	{
		UIPackage.AddPackage("fairyGui/FishBox");
		UIPackage.AddPackage("fairyGui/Main");
		// Registers the extension types so that CreateObject for these package items returns
		// ItemFishUpExt and ItemFishPropExt1 instances, which AddFishItem relies on when casting.
		UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt", "yc_siyang"), typeof(ItemFishUpExt));
		UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt", "wupin"), typeof(ItemFishPropExt1));
	}
	void InitFace()
	{
		AddFishItem();	
	}
	void AddFishItem()
	{
		// Disposes the current children first so a rebuild does not duplicate entries. One item is
		// then added for each fish id returned by FishSystem.
		GObject[] getItemGo = m_panel.m_list_01.GetChildren();
		for (int i = 0; i < getItemGo.Length; i++)
		{
			getItemGo[i].Dispose();
		}
		List<int> fishId = Singleton<FishSystem>.GetInstance().GetHaveFishId();
		for (int i = 0; i < fishId.Count; i++)
		{
			ItemFishUpExt item = UIPackage.CreateObject("Prompt", "yc_siyang") as ItemFishUpExt;
			item.SetItemInfo(fishId[i],AddFishItem);
			m_panel.m_list_01.AddChild(item);
		}
	}
	void UpdataGoldCount()
	{
		((m_panel.m_currency_01 as UI_currency_01).m_currency_05).text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
	}

	void UpdataDiamondCount()
	{
		((m_panel.m_currency_01 as UI_currency_01).m_currency_06).text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
	}
	void BindEvent()
	{
		(m_panel.m_currency_01 as UI_currency_01).m_btn_plus1.onClick.Add(OnPlusGoldClick);
		(m_panel.m_currency_01 as UI_currency_01).m_btn_plus2.onClick.Add(OnPlusDiamondClick);
		m_panel.m_yc_button_close.onClick.Add(OnCloseClick);
		m_panel.m_Main_10_1.onClick.Add(OnHelpClick);
	}
	public void ClosePanel()
	{
		// A new delegate wrapping the same method and target compares equal to the one added in
		// ViewInit, so this removes that handler.
		Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(new ItemSystem.PlayerCallBack(UpdataGoldCount));
		Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(new ItemSystem.PlayerCallBack(UpdataDiamondCount));
		OnClosePanel();
		if (m_call != null)
		{
			m_call();
		}
	}
	void OnPlusGoldClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
		ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", 0.0f);
		panel.SetCloseCallBack(AddFishItem);
	}

	void OnPlusDiamondClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
		ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", 0.0f);
		panel.SetCloseCallBack(AddFishItem);
	}
	void OnCloseClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
		m_panel.m_ClosePanel.Play(ClosePanel);
	}
	void OnHelpClick()
	{
		AudioManager.Instance.Play((int)SoundName.System);
	}
}
