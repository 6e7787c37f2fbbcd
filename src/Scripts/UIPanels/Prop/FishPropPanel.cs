/*
 * Shows a reward popup that lists item icons with counts, and closes on its confirm button or on
 * Escape, running any callbacks registered through SetCloseCallBack. A caller creates the panel
 * and then fills the reward list with one of the SetProp overloads. Each overload adds one
 * UI_fish_jiangli row per entry and looks up the row's icon through ItemSystem. Only the PropsInfo
 * overload skips empty or unknown entries, grants the items through PlusItem and can retitle the
 * popup. PropItemInfo is a plain id-and-count pair fed to the last overload.
 */
using FairyGUI;
using UnityEngine;
using System.Collections.Generic;
using Talvenor.Prompt;
using Talvenor.FishBox;

	public class FishPropPanel : BasePanelManager
	{
		/// <summary>
		/// Assigned in ViewInit; the SetProp overloads and both animation overrides dereference it,
		/// so they depend on ViewInit having run.
		/// </summary>
		UI_fish_tanchu m_prop;
		/// <summary>
		/// Multicast delegate: each SetCloseCallBack call adds another handler, so registering the
		/// same method twice runs it twice on close.
		/// </summary>
		protected SystemTools.VoidCallBack m_callBack;

		#region 重写
		protected override PackageDat package
		{
			get
			{
				// Resource path, package name and component name of the popup layout.
				return new PackageDat("fairyGui/FishBox", "FishBox","fish_tanchu");
			}
		}

		public void SetCloseCallBack(SystemTools.VoidCallBack call)
		{
			m_callBack += call;
		}

		protected override void ViewInit ()
		{
			AudioManager.Instance.Play(189);
			m_prop = m_mainView.ui as UI_fish_tanchu;
			// The confirm button and the Escape key share the same close path.
			m_prop.m_fish_tanchu_1.m_button_04.onClick.Add(OnSureClick);
			PlayOpenPanelAni();
			m_prop.m_fish_tanchu_1.m_t2.Play();
		}

		void Update () {
			// Escape only closes this panel when its m_zorder matches the controller's current
			// order, so a panel lying under another one ignores the key.
			if(Input.GetKeyDown (KeyCode.Escape)&&m_zorder==GameUIPanelController.Instance.GetOrder())
			{
				OnSureClick();
			}
		}

		protected override void ExtendInit ()
		{
			// Loads the Prompt package in addition to the panel's own FishBox package.
			UIPackage.AddPackage("fairyGui/Prompt");
		}
		#endregion

		/// <summary>
		/// 奖励信息
		/// </summary>
		public void SetProp(List<itemInfo> allprop)
		{
			// Every entry gets a row; unlike the PropsInfo overload, there is no filtering and no
			// inventory change here.
			for(int i=0; i<allprop.Count; i++)
			{
				UI_fish_jiangli jl = UI_fish_jiangli.CreateInstance();
				jl.m_zzq_daoju.url = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(allprop[i].itemid).item_icon);
				jl.m_Aquariu_Eject_01_16.text = "X" + allprop[i].itemnum;
				m_prop.m_fish_tanchu_1.m_list_jiangli.AddChild(jl);
			}
		}
		public void SetProp(List<PropsInfo> allprop, string titlename = "")
		{
			for(int i=0; i<allprop.Count; i++)
			{
				// Entries with a zero count or an empty code are skipped before any parsing.
				if(allprop[i].propsNum == 0 || allprop[i].propsCode == string.Empty)
				{
					continue;
				}
				UI_fish_jiangli jl = UI_fish_jiangli.CreateInstance();
				// propsCode is parsed as an int; a non-numeric code throws a FormatException.
				int id = int.Parse(allprop[i].propsCode);
				// Ids absent from ReadXml's m_GameItem table are skipped, so they are neither
				// shown nor granted.
				if(!ReadXml.Instance.m_GameItem.ContainsKey(id))
				{
					continue;
				}
				jl.m_zzq_daoju.url = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(id).item_icon);
				jl.m_Aquariu_Eject_01_16.text = "X" + allprop[i].propsNum;
				m_prop.m_fish_tanchu_1.m_list_jiangli.AddChild(jl);
				// This overload also grants the items: each shown entry's count is added through
				// PlusItem, so calling it twice with the same list grants the items twice.
				Singleton<ItemSystem>.GetInstance().PlusItem(id, allprop[i].propsNum);
			}
			// With the empty default, the layout's own title is kept.
			if(titlename != string.Empty)
			{
				m_prop.m_fish_tanchu_1.m_Aquariu_Eject_02_06.text = titlename;
			}
			
		}
		/// <summary>
		/// Single-item form of the itemInfo overload; it adds one row and does not touch the
		/// inventory.
		/// </summary>
		public void SetProp(itemInfo prop)
		{
			UI_fish_jiangli jl = UI_fish_jiangli.CreateInstance();
			jl.m_zzq_daoju.url = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(prop.itemid).item_icon);
			jl.m_Aquariu_Eject_01_16.text = "X" + prop.itemnum;
			m_prop.m_fish_tanchu_1.m_list_jiangli.AddChild(jl);
		}
		public void SetProp(List<PropItemInfo> allprop)
		{
			for(int i=0; i<allprop.Count; i++)
			{
				UI_fish_jiangli jl = UI_fish_jiangli.CreateInstance();
				jl.m_zzq_daoju.url = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(allprop[i].m_id).item_icon);
				jl.m_Aquariu_Eject_01_16.text = "X" + allprop[i].m_num;
				m_prop.m_fish_tanchu_1.m_list_jiangli.AddChild(jl);
			}
		}

		void OnSureClick()
		{
			AudioManager.Instance.Play(141);
			// ClosePanel runs only when the close transition ends.
			PlayClosePanelAni(ClosePanel);
		}

		void ClosePanel()
		{
			// Callbacks run before OnClosePanel, while the panel still exists.
			if(m_callBack != null)
			{
				m_callBack();
			}
			OnClosePanel(0f);
		}

		#region 播放动画
		/// <summary>
		/// Both parameters are ignored; this always plays m_OpenPanel with no completion callback.
		/// </summary>
		public override void PlayOpenPanelAni (PlayCompleteCallback playCompleteCallback = null,int type = 0)
		{
			Transition op = m_prop.m_fish_tanchu_1.m_OpenPanel;
			op.Play();
		}
		public override void PlayClosePanelAni (PlayCompleteCallback playCompleteCallback,int type = 0)
		{
			Transition ct = m_prop.m_fish_tanchu_1.m_ClosePanel;
			// With no callback, the panel closes itself when the transition ends; otherwise the
			// given callback has to close it.
			if(playCompleteCallback == null)
			{
				ct.Play(()=>{
					OnClosePanel(0f);
				});
			}else{
				ct.Play (playCompleteCallback);
			}
		}
		#endregion
	}

	/// <summary>
	/// 道具实体
	/// </summary>
	public class PropItemInfo
	{
		/// <summary>
		/// Item id, looked up through ItemSystem.GetItemInfo for the row icon.
		/// </summary>
		public int m_id;
		public int m_num;
		
		public PropItemInfo(int id, int num)
		{
			m_id = id;
			m_num = num;
		}
	}
