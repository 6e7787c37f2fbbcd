/*
 * Confirmation popup for buying a shop good. A SetFaceInfo overload stores the good id and a
 * success callback and binds the buttons. Confirm closes the panel and starts SDK payment with the
 * good's goods_id and the stored callback, while cancel or the close button only closes it.
 */
using FairyGUI;
using Talvenor.Prompt;

	public class GiftBoxPromptPanel : BasePanelManager
	{
		UI_Libao_tanchu_ban m_prompt;
		int m_id;
		SystemTools.VoidCallBack m_successCall;
		/// <summary>
		/// Set only by the string overload.
		/// </summary>
		string m_payid = string.Empty;
		
		#region 重写
		protected override PackageDat package
		{
			get {
				return new PackageDat("fairyGui/Prompt","Prompt","Libao_tanchu_ban");
			}
		}

		protected override void ViewInit ()
		{
			m_prompt = m_mainView.ui as UI_Libao_tanchu_ban;
			// Buttons are not bound here but in SetFaceInfo, so the popup does not respond to
			// clicks until SetFaceInfo is called.
			m_prompt.m_Libao_tanchu_ban_1.m_OpenPanel.Play();
		}
		#endregion

		void BindEvent()
		{
			m_prompt.m_Libao_tanchu_ban_1.m_Open_06.onClick.Add(OnSureClick);
			m_prompt.m_Libao_tanchu_ban_1.m_Open_07.onClick.Add(OnCancelClick);
			m_prompt.m_Libao_tanchu_ban_1.m_Aquariu_Eject_02_04.onClick.Add(OnCancelClick);
		}
		public void SetFaceInfo(int id, SystemTools.VoidCallBack call)
		{
			m_id = id;
			// Multicast delegate that is later handed to the payment call as its success callback.
			m_successCall += call;
			BindEvent ();
		}
		public void SetFaceInfo(string id, SystemTools.VoidCallBack call)
		{
			m_id = -1;
			m_payid = id;
			m_successCall += call;
			BindEvent ();
		}
		#region 按钮响应
		void OnSureClick()
		{
			m_prompt.m_Libao_tanchu_ban_1.m_ClosePanel.Play(CloseAndBuy);
		}
		void OnCancelClick()
		{
			m_prompt.m_Libao_tanchu_ban_1.m_ClosePanel.Play(ClosePanel);
		}
		void ClosePanel()
		{
			OnClosePanel(0f);
		}

		void CloseAndBuy()
		{
			// The panel closes before payment starts; the payment result reaches the caller only
			// through m_successCall.
			OnClosePanel(0f);
			shop goods = Singleton<ShopSystem>.GetInstance().GetGoodInfo(m_id);
			SDKMannger.Instance.SetPayFunc(m_successCall, null, goods.goods_id, -1);
		}
		#endregion
	}
