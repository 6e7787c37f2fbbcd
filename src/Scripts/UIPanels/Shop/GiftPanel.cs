/*
 * Offer popup for a shop good. SetInfo shows the good's original and current price, and the buy
 * button starts SDK payment. On success, the good is bought through ShopSystem, the panel closes,
 * SetBuyCallBack handlers run and a FishPropPanel shows the purchased item and count.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Shop;

	public class GiftPanel: BasePanelManager
	{
		UI_Libao_main m_gift;
		int m_goodId;
		SystemTools.VoidCallBack m_buyCallBack;

		public void SetBuyCallBack(SystemTools.VoidCallBack call)
		{
			m_buyCallBack += call;
		}

		#region 重写
		protected override PackageDat package
		{
			get {
				return new PackageDat("fairyGui/Shop","Shop","Libao_main");
			}
		}

		protected override void ViewInit ()
		{
			m_gift = m_mainView.ui as UI_Libao_main;
			m_gift.m_gift.m_OpenPanel.Play();
			// Buttons are bound right away rather than after the opening animation.
			BindEvent();
		}

		protected override void ExtendInit ()
		{
			UIPackage.AddPackage("fairyGui/Prompt");
		}
		#endregion

		/// <summary>
		/// The id defaults to 1012; the icon is the fixed shop_ban_07 whatever the good.
		/// </summary>
		public void SetInfo(int id = 1012)
		{
			m_goodId = id;
			shop info = Singleton<ShopSystem>.GetInstance().GetGoodInfo(id);
			m_gift.m_gift.m_zzq_libao.url = UIPackage.GetItemURL("Shop", "shop_ban_07");
			m_gift.m_gift.m_font_yuanjia.text = "原价 "+ info.goods_primecost.ToString() +"元";
			m_gift.m_gift.m_font_xianjia.text = "现价 " + info.goods_price.ToString() + "元";
		}

		void BindEvent()
		{
			m_gift.m_gift.m_btn_close.onClick.Add(OnCloseClick);
			m_gift.m_gift.m_Open_06.onClick.Add(OnBuyClick);
		}

		#region 按钮响应
		void OnCloseClick()
		{
			AudioManager.Instance.Play(141);
			m_gift.m_gift.m_ClosePanel.Play(ClosePanel);
		}
		void OnBuyClick()
		{
			AudioManager.Instance.Play(142);
			// Payment is requested with the fixed id 1012, with BuySuccessCall as the success
			// callback.
			SDKMannger.Instance.SetPayFunc(BuySuccessCall, null, 1012, -1);
		}
		#endregion

		void BuySuccessCall()
		{
			List<PropItemInfo> prop = new List<PropItemInfo>();
			shop info = Singleton<ShopSystem>.GetInstance().GetGoodInfo(m_goodId);
			// goods_itemid and goods_num are strings parsed as ints; a non-numeric value throws
			// before BuyGoods runs.
			prop.Add(new PropItemInfo(int.Parse(info.goods_itemid), int.Parse(info.goods_num)));
			// The PropItemInfo overload of FishPropPanel.SetProp only displays the item, so any
			// inventory change comes from BuyGoods.
			Singleton<ShopSystem>.GetInstance().BuyGoods(m_goodId);
			OnClosePanel(0f);
			if(m_buyCallBack != null)
			{
				m_buyCallBack();
			}
			// The reward panel is created after this panel has closed and the callbacks have run.
			FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel",-5);
			panel.SetProp(prop);
		}
		void ClosePanel()
		{
			OnClosePanel(0f);
		}
	}
