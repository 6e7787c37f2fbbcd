/*
 * Shows one fish's upgrade popup. It displays level pips, name and level, the level-up item and
 * how many the player holds, the output time for the current and next level, the items the fish
 * yields, and a countdown refreshed every second. SetFishId stores the fish and fills the view
 * through SetFaceInfo; the buttons are bound only once the open transition finishes. The upgrade
 * button either levels up directly, opens a ToolClipPanel whose callback levels up through
 * LevelUpWithToolClip, or shows a prompt. After a level-up the view is rebuilt with an effect, and
 * 0.8 s later the buttons are rebound; one second after that, if level-up callbacks are
 * registered, the panel closes and they run.
 */
using System;
using FairyGUI;
using UnityEngine;
using Talvenor.Prompt;

	public class FishUpPanel : BasePanelManager
	{
		/// <summary>
		/// Assigned in ViewInit; SetFaceInfo writes through it, so SetFishId depends on ViewInit
		/// having run.
		/// </summary>
		UI_Aquariu_Eject_01 m_fishUp;
		int m_fishId;
		/// <summary>
		/// Multicast delegate invoked in ShowFishAction; with no handler registered, the panel
		/// stays open after a level-up.
		/// </summary>
		SystemTools.VoidCallBack m_levelUpCall;
		#region 重写
		protected override PackageDat package
		{
			get {
				return new PackageDat("fairyGui/Prompt","Prompt","Aquariu_Eject_01");
			}
		}

		public void SetLevelUpCall(SystemTools.VoidCallBack call)
		{
			m_levelUpCall += call;
		}

		protected override void ViewInit ()
		{
			m_fishUp = m_mainView.ui as UI_Aquariu_Eject_01;
			// Passing BindEvent as the completion callback means clicks made during the opening
			// animation do nothing.
			PlayOpenPanelAni(BindEvent);
		}
		void Update () {
			if(Input.GetKeyDown (KeyCode.Escape)&&m_zorder==GameUIPanelController.Instance.GetOrder())
			{
				OnCloseClick();
			}
		}
		#endregion

		void BindEvent()
		{
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_04.onClick.Add(OnCloseClick);
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_23.onClick.Add(OnFishUpClick);
			m_fishUp.m_Aquariu_Eject_01_1.m_Fish_up_1.onClick.Add(OnToolClipClick);
		}
		/// <summary>
		/// Unbinds the close and upgrade buttons while a close or level-up is under way; ShowEffect
		/// calls BindEvent to add them back.
		/// </summary>
		void RemoveEvent()
		{
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_04.onClick.Remove(OnCloseClick);
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_23.onClick.Remove(OnFishUpClick);
		}
		public void SetFishId(int id)
		{
			m_fishId = id;
			SetFaceInfo(false);
		}
		void SetFaceInfo(bool showEff)
		{
			// data.m_lv selects the rows for the current level and the next level; the next-level
			// row is checked for null below.
			FishData data = Singleton<FishSystem>.GetInstance().GetFishData(m_fishId);
			aquatic_info info = Singleton<FishSystem>.GetInstance().GetFishInfo(m_fishId);
			aquatic_level lev = Singleton<FishSystem>.GetInstance().GetLevelInfo(m_fishId, data.m_lv);
			aquatic_level levup = Singleton<FishSystem>.GetInstance().GetLevelInfo(m_fishId, data.m_lv + 1);
			// The level-up item id comes from the current level's row, and the count it holds is
			// shown at the m_haveNum line.
			ItemData item = Singleton<ItemSystem>.GetInstance().GetItemData(lev.levelup_items);

			// The fish portrait is the Prompt package item whose name is the fish id.
			string facesId = UIPackage.GetItemURL("Prompt", m_fishId.ToString());
			string itemUrl = UIPackage.GetItemURL("Main", Singleton<ItemSystem>.GetInstance().GetItemInfo(lev.levelup_items).item_icon);

			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_05.url = facesId;
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_08.url = itemUrl;
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_23.m_Fish_up_04.url = itemUrl;
			m_fishUp.m_Aquariu_Eject_01_1.m_Fish_up_1.m_Fish_up_04.url = itemUrl;

			// SetLv rebuilds the pips; showEff true puts an effect on the pip just reached.
			SetLv(data.m_lv, info.lv_max, showEff);
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_09.text = info.aquatic_name + " Lv." + data.m_lv;
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_17.text = "X" + item.m_haveNum.ToString();
			if(lev != null)
			{
				// The current level's res_count and items_count are written to both the upgrade
				// button and the tool-clip button.
				m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_12.text = lev.output_count.ToString() + "小时";
				m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_23.m_Fish_up_05.text = lev.res_count.ToString();
				m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_23.m_Fish_up_06.text = lev.items_count.ToString();
				Debug.Log(lev.res_count.ToString()+"  "+ lev.items_count.ToString());
				m_fishUp.m_Aquariu_Eject_01_1.m_Fish_up_1.m_Fish_up_05.text = lev.res_count.ToString();
				m_fishUp.m_Aquariu_Eject_01_1.m_Fish_up_1.m_Fish_up_06.text = lev.items_count.ToString();
			}
			// When no next-level row exists, the next-level output text is left as it was.
			if(levup != null)
			{
				m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_13.text = levup.output_count.ToString() + "小时";
			}
			// Old yield icons are disposed before the rebuild, so repeated SetFaceInfo calls do
			// not stack them.
			GObject[] gos = m_fishUp.m_Aquariu_Eject_01_1.m_list_wupin.GetChildren();
			for(int i=0; i<gos.Length; i++)
			{
				gos[i].Dispose();
			}
			// output_item is a semicolon-separated id list; for example, "3;7" gives two icons,
			// for items 3 and 7, and each part must parse as an int.
			string[] itemIds = GetString(info.output_item);
			for(int i=0; i<itemIds.Length; i++)
			{
				ItemFishPropExt1 fishItem = ItemFishPropExt1.CreateInstance();
				fishItem.SetIcon(Singleton<ItemSystem>.GetInstance().GetItemInfo(int.Parse(itemIds[i])).item_icon);
				m_fishUp.m_Aquariu_Eject_01_1.m_list_wupin.AddChild(fishItem);
			}

			if(Singleton<FishSystem>.GetInstance().FishMax(m_fishId))
			{
				m_fishUp.m_Aquariu_Eject_01_1.m_c1.selectedIndex = 2;
			}
			// State 0 is chosen when either FishCanLevelUp check passes; when only the check with
			// true passes, the upgrade button icon is swapped to fishmark019_2.
			if(Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId) || Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId, true))
			{
				m_fishUp.m_Aquariu_Eject_01_1.m_c1.selectedIndex = 0;
				if(!Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId))
				{
					m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_23.m_Fish_up_04.url = UIPackage.GetItemURL("Main", "fishmark019_2");
				}
			}
			else
			{
				m_fishUp.m_Aquariu_Eject_01_1.m_c1.selectedIndex = 1;
			}

			// Uses MonoBehaviour.InvokeRepeating by method name, so ShowTime runs at once and then
			// every second.
			InvokeRepeating("ShowTime", 0, 1);
		}

		void ShowTime()
		{
			// The remaining time from GetFishLastTime is truncated to int and formatted with ':'
			// separators by SystemTools.GetTimeString.
			m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_122.text = SystemTools.GetTimeString((int)Singleton<FishSystem>.GetInstance().GetFishLastTime(m_fishId), ":");
		}

		#region 播放动画
		public override void PlayOpenPanelAni (PlayCompleteCallback playCompleteCallback = null,int type = 0)
		{
			Transition op = m_fishUp.m_Aquariu_Eject_01_1.m_OpenPanel;
			// Only ViewInit passes a callback (BindEvent); other callers just play the transition.
			if(playCompleteCallback != null)
			{
				op.Play(playCompleteCallback);
			}
			else
			{
				op.Play();
			}
		}
		
		public override void PlayClosePanelAni (PlayCompleteCallback playCompleteCallback,int type = 0)
		{
			Transition ct = m_fishUp.m_Aquariu_Eject_01_1.m_ClosePanel;
			// With no callback, the panel closes itself when the transition ends; otherwise the
			// callback has to close it.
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

		protected override void ExtendInit ()
		{
			// Makes UIObjectFactory build Prompt's "wupin" items as ItemFishPropExt1, which
			// SetFaceInfo relies on when it calls CreateInstance.
			UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt","wupin"), typeof(ItemFishPropExt1));
		}
		#region 工具
		string[] GetString(string str)
		{
			// An empty string yields a single empty element, which int.Parse in SetFaceInfo would
			// reject.
			return str.Split(new Char[]{';'});
		}
		/// <summary>
		/// 设置等级显示
		/// </summary>
		void SetLv(int lv, int maxLv, bool eff)
		{
			// The pips are rebuilt from scratch on each call.
			GObject[] gos = m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_06.m_Up_01.GetChildren();
			for(int i=0; i<gos.Length; i++)
			{
				gos[i].Dispose();
			}

			// One pip per level up to maxLv, with the first lv pips lit; for example, lv 3 and max
			// 5 light pips 0 to 2, and with eff the effect goes on pip 2.
			for (int i = 0; i < maxLv; i++)
			{
				UI_Level_maxItem mark = UI_Level_maxItem.CreateInstance();
				if(i < lv)
				{
					mark.m_c1.selectedIndex = 1;
					if(i == lv - 1 && eff == true)
					{
						GameObject effs = SystemTools.GetEffectObject("effect_lvup01");
						GoWrapper g = new GoWrapper(effs);
						mark.m_graph_eff.SetNativeObject(g);
					}
				}
				m_fishUp.m_Aquariu_Eject_01_1.m_Aquariu_Eject_01_06.m_Up_01.AddChild(mark);
			}
		}
		#endregion
		#region 按钮响应
		void OnCloseClick()
		{
			AudioManager.Instance.Play(141);
			// Unbinding before the close transition stops repeat clicks from restarting it.
			RemoveEvent();
			PlayClosePanelAni (ClosePanel);
		}
		void ClosePanel()
		{
			OnClosePanel(0f);
		}
		/// <summary>
		/// Runs 0.8 s after a level-up: it rebinds the buttons, puts the effect_zha effect on
		/// m_graph_eff and schedules ShowFishAction one second later.
		/// </summary>
		void ShowEffect()
		{
			BindEvent();
			GameObject go = SystemTools.GetEffectObject("effect_zha");
			GoWrapper g = new GoWrapper(go);
			m_fishUp.m_Aquariu_Eject_01_1.m_graph_eff.SetNativeObject(g);
			Invoke("ShowFishAction", 1);
		}
			
		void ShowFishAction()
		{
			// Without a registered callback the panel stays open and keeps showing the refreshed
			// data.
			if(m_levelUpCall != null)
			{
				OnClosePanel(0f);
				m_levelUpCall();
			}
		}
		void OnFishUpClick()
		{
			// The checks run in order: fish owned, not at max level, then a direct level-up or the
			// tool-clip offer; a failed check shows a PromptPanel.
			if(Singleton<FishSystem>.GetInstance().GetFishData(m_fishId).m_have)
			{
				if(!Singleton<FishSystem>.GetInstance().FishMax(m_fishId))
				{
					Debug.Log("FishSystem.GetInstance().FishCanLevelUp(m_fishId = )"+ Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId));
					if(Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId))
					{
						RemoveEvent();
						AudioManager.Instance.Play(171);
						// The level-up is applied before SetFaceInfo(true), so the view reads the
						// new level.
						Singleton<FishSystem>.GetInstance().FishLevelUp(m_fishId);
						SetFaceInfo(true);
						Invoke("ShowEffect", 0.8f);
					}
					else{
						AudioManager.Instance.Play(141);
						// A direct level-up is not possible but the check with true passes, so a
						// ToolClipPanel is opened with the level-up item count, and LevelUpCall is
						// passed as its callback.
						if(Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId, true))
						{
							aquatic_level lev = Singleton<FishSystem>.GetInstance().GetLevelUpInfo(m_fishId);
							ToolClipPanel panel = BasePanelManager.CreatePanel<ToolClipPanel>("ToolClipPanel", -5);
							panel.SetFaceInfo(lev.items_count, LevelUpCall);
						}
					}
				}
				else{
					PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -3);
					panel.SetPrompt("满级了");
				}
			}
			else{
				PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -3);
				panel.SetPrompt("没有鱼");
			}
		}
		void RefreshFace()
		{
			SetFaceInfo(false);
		}
		void OnToolClipClick()
		{
			AudioManager.Instance.Play(141);
			aquatic_level lev = Singleton<FishSystem>.GetInstance().GetLevelUpInfo(m_fishId);
			// When the check with true fails, GiftPanel is opened for good 1012 instead, and this
			// view refreshes after a purchase.
			if(Singleton<FishSystem>.GetInstance().FishCanLevelUp(m_fishId, true))
			{
				ToolClipPanel panel = BasePanelManager.CreatePanel<ToolClipPanel>("ToolClipPanel", -5);
				panel.SetFaceInfo(lev.items_count, LevelUpCall);
			}
			else{
				GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5);
				panel.SetInfo(1012);
				panel.SetBuyCallBack(RefreshFace);
			}
		}
		/// <summary>
		/// Same sequence as the direct upgrade path, but the level-up goes through
		/// LevelUpWithToolClip.
		/// </summary>
		void LevelUpCall()
		{
			RemoveEvent();
			Singleton<FishSystem>.GetInstance().LevelUpWithToolClip(m_fishId);
			SetFaceInfo(true);
			Invoke("ShowEffect", 0.8f);
		}
		#endregion
	}
