/*
 * Purchase confirmation for a shop good. SetFaceInfo stores the good and a success callback, fills
 * the currency icon and amount according to goods_itemid, and binds the buttons. Confirm closes
 * the panel and starts SDK payment with the good's goods_id, while cancel or close only closes it.
 */
using FairyGUI;
using Talvenor.Prompt;

	public class GiftPromptPanel : BasePanelManager
	{
		UI_Prompt_tanchu_ban m_prompt;
		int m_id;
		SystemTools.VoidCallBack m_successCall;
		
		#region 重写
		protected override PackageDat package
		{
			get {
				return new PackageDat("fairyGui/Prompt","Prompt","Prompt_tanchu_ban");
			}
		}

		protected override void ViewInit ()
		{
			m_prompt = m_mainView.ui as UI_Prompt_tanchu_ban;
			m_prompt.m_Prompt_tanchu_ban_1.m_OpenPanel.Play();
		}
		#endregion
		void BindEvent()
		{
			m_prompt.m_Prompt_tanchu_ban_1.m_Open_06.onClick.Add(OnSureClick);
			m_prompt.m_Prompt_tanchu_ban_1.m_Open_07.onClick.Add(OnCancelClick);
			m_prompt.m_Prompt_tanchu_ban_1.m_Aquariu_Eject_02_04.onClick.Add(OnCancelClick);
		}
		public void SetFaceInfo(int id, SystemTools.VoidCallBack call)
		{
			m_id = id;
			m_successCall += call;
			shop info = Singleton<ShopSystem>.GetInstance().GetGoodInfo(m_id);
			// For "101" the currency icon is swapped to Main_06 and the amount is set; "102" sets
			// only the amount and keeps the layout's icon; any other item id leaves both as they
			// were.
			if(info.goods_itemid == "101")
			{
				m_prompt.m_Prompt_tanchu_ban_1.m_currency_03.url = UIPackage.GetItemURL("Shop", "Main_06");
				m_prompt.m_Prompt_tanchu_ban_1.m_currency_05.text = "x" + info.goods_num;
			}
			else if(info.goods_itemid == "102")
			{
				m_prompt.m_Prompt_tanchu_ban_1.m_currency_05.text =  "x" + info.goods_num;
			}
			// Because the buttons are bound here, the popup does not respond to clicks until
			// SetFaceInfo is called.
			BindEvent();
		}
		#region 按钮响应
		void OnSureClick()
		{
			AudioManager.Instance.Play(137);
			m_prompt.m_Prompt_tanchu_ban_1.m_ClosePanel.Play(CloseAndBuy);
		}

		void OnCancelClick()
		{
			AudioManager.Instance.Play(137);
			m_prompt.m_Prompt_tanchu_ban_1.m_ClosePanel.Play(ClosePanel);
		}
		void ClosePanel()
		{
			OnClosePanel(0f);
		}
		void CloseAndBuy()
		{
			// Closes first and then starts payment, handing m_successCall to the SDK as the
			// success callback.
			OnClosePanel(0f);
			shop goods = Singleton<ShopSystem>.GetInstance().GetGoodInfo(m_id);
			SDKMannger.Instance.SetPayFunc(m_successCall, null, goods.goods_id, -1);
		}
		#endregion
	}
