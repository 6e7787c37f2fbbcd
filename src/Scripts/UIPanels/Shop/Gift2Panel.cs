/*
 * Sells the gift box set by SetGiftId: it shows the box icon and price and starts SDK payment on
 * buy. After payment, the box contents are split into plain items and other ids. Other ids go to a
 * ModelPropPanel, whose close callback then shows the items in a FishPropPanel; with no other ids,
 * the items are shown at once. Closing runs the callbacks registered with SetGoldCall after the
 * panel closes.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor.Shop;

	public class Gift2Panel : BasePanelManager
	{
		UI_Libao_main_1 m_gift;
		int m_giftId;
		SystemTools.VoidCallBack m_goldCall;
		/// <summary>
		/// Filled by SDKCall and read by GetProp; they are not cleared between calls.
		/// </summary>
		List<itemInfo> item = new List<itemInfo>();
		List<int> model = new List<int>();

		public void SetGoldCall(SystemTools.VoidCallBack call)
		{
			m_goldCall += call;
		}

		#region 重写
		protected override PackageDat package
		{
			get {
				return new PackageDat("fairyGui/Shop","Shop","Libao_main_1");
			}
		}

		protected override void ViewInit ()
		{
			m_gift = m_mainView.ui as UI_Libao_main_1;
			// Buttons are bound only after the opening animation completes.
			m_gift.m_gift.m_OpenPanel.Play(BindEvent);
		}
		#endregion

		void BindEvent()
		{
			m_gift.m_gift.m_btn_close.onClick.Add(OnCloseClick);
			m_gift.m_gift.m_Open_06.onClick.Add(OnBuyClick);
		}
		public void SetGiftId(int id)
		{
			m_giftId = id;
			// SetGiftId writes into m_gift, so it depends on ViewInit having run.
			gift info = Singleton<ShopSystem>.GetInstance().GetGiftInfo(id);
			m_gift.m_gift.m_zzq_libao.url = UIPackage.GetItemURL("Shop", info.goods_icon);
			m_gift.m_gift.m_font_xianjia.text = "现价:" + info.goods_price.ToString() + "元";
		}

		void ClosePanel()
		{
			OnClosePanel(0f);
			if(m_goldCall != null)
			{
				m_goldCall();
			}
		}
		#region 按钮响应
		void OnCloseClick()
		{
			m_gift.m_gift.m_ClosePanel.Play(ClosePanel);
		}

		void OnBuyClick()
		{
			gift info = Singleton<ShopSystem>.GetInstance().GetGiftInfo(m_giftId);
			// SDKCall is handed to the payment call as its success callback.
			SDKMannger.Instance.SetPayFunc(SDKCall, null, info.goods_id, -1);
		}
		void SDKCall()
		{
			List<itemInfo> itemIds =  Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftId);
			for(int i = 0; i < itemIds.Count; i++)
			{
				// WhatId classifies each id: ITEM entries go to the item list, NOTHING entries are
				// logged and dropped, and any other type goes to model.
				switch(SystemTools.WhatId(itemIds[i].itemid))
				{
				case IdType.ITEM:
					item.Add(itemIds[i]);
					break;
				case IdType.NOTHING:
					UnityEngine.Debug.Log("id填写错误！" + itemIds[i].itemid);
					break;
				default:
					model.Add(itemIds[i].itemid);
					break;
				}
			}
			if(model.Count != 0)
			{
				ModelPropPanel selectPanel = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5);
				selectPanel.SetModelList(model);
				selectPanel.SetCloseCallBack(GetProp);
			}
			else{
				GetProp();
			}
			// The close transition starts in both branches, without waiting for the ModelPropPanel
			// to close.
			m_gift.m_gift.m_ClosePanel.Play(ClosePanel);
		}
		void GetProp()
		{
			// No reward panel is opened when the box held no plain items.
			if(item.Count != 0)
			{
				FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel",-5);
				panel.SetProp(item);
			}
		}
		#endregion
	}
