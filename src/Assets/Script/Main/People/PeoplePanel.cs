/*
 * Runs the role-selection screen: a looping virtual list of 3D role models in which the item in
 * the middle slot is the current role. Around it sit that role's name, description, skill rows,
 * affection bars and a buy/select button that changes with ownership and unlock cost. ViewInit
 * fills the list and starts the opening animation, and the button and touch handlers are first
 * bound when that animation ends. While the list scrolls, DoSpecialEffect rescales items and moves
 * m_roleIndex; when scrolling settles, ListStop refreshes every detail view for that role. A
 * rewarded-video button grants the next configured gift, and closing unsubscribes currency events
 * and destroys the panel.
 */
using DG.Tweening;
using FairyGUI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Talvenor.Main;
using UnityEngine;

public class PeoplePanel :BasePanelManager {

	/// <summary>
	/// Signature of the callbacks run after the player picks a role in OnSelectClick.
	/// </summary>
	public delegate void MainCallBack();

	private Talvenor.Main.UI_People m_people;

	/// <summary>
	/// Data index into m_allRoleId of the role in the middle slot; it is also the key used to look
	/// up m_allRoleObject.
	/// </summary>
	protected int m_roleIndex;
	/// <summary>
	/// Skill types shown as rows; AddRoleSkill pairs entry i with m_allSkillId[i].
	/// </summary>
	protected List<SkillClipType> m_allSkill = new List<SkillClipType>();
    protected List<int> m_allSkillId = new List<int>();
    protected List<int> m_allRoleId = new List<int>();
	/// <summary>
	/// Model objects keyed by data index, filled by RenderListItem and overwritten whenever that
	/// index is rendered again.
	/// </summary>
	protected Dictionary<int, GameObject> m_allRoleObject = new Dictionary<int, GameObject>();
	/// <summary>
	/// Skill rows currently inside m_People_11, rebuilt by AddRoleSkill.
	/// </summary>
	protected List<ItemRoleSkillExt> m_allSkillItem = new List<ItemRoleSkillExt>();
	private MainCallBack m_roleCallBack;

	SystemTools.VoidCallBack m_closeCallBack;

	private RoleAction m_roleaction;
	private bool showKiss;

	/// <summary>
	/// Stage position saved at touch begin and compared at touch end to detect a swipe.
	/// </summary>
	private Vector2 m_touchPoint = new Vector2(0, 0);

    SystemTools.VoidCallBack m_advBtnCall;


	/// <summary>
	/// FairyGUI package path, package name and component that the base panel loads for this view.
	/// </summary>
	protected override PackageDat package {
		get {
			return new PackageDat("fairyGui/Main", "Main", "People");
		}
	}

    /// <summary>
    /// Multicast: each call adds another handler, and all of them run after a rewarded video
    /// finishes.
    /// </summary>
    public void SetAdvBtnCall(SystemTools.VoidCallBack call)
    {
        m_advBtnCall += call;
    }

	public void SetCloseCallBack(SystemTools.VoidCallBack call) {
		m_closeCallBack += call;
	}

	/// <summary>
	/// Order matters: role ids and the list must exist before DoSpecialEffect and SetChoose read
	/// them, and ShowDesc reads index 0 before any scroll. Button and touch handlers are not bound
	/// here but in OpenAniFinish.
	/// </summary>
	protected override void ViewInit() {
		m_people = (UI_People)m_mainView.ui;

		m_people.m_jineng.visible = false;
		m_people.m_ben_jiesuo.visible = false;

		m_allRoleId = RoleSystem.GetInstance().GetShowId();

		m_roleIndex = 0;

		ItemSystem.GetInstance().AddGoldCountEvent(UpDataGoldCount);
        ItemSystem.GetInstance().AddDiamondCountEvent(UpDataDiamondCount);

        role roleInfo = RoleSystem.GetInstance().GetRoleInfo(PlayerInfoSystem.GetInstance().UsingRole);

        m_allSkill.Add(SkillClipType.MAGNET);//磁铁
        m_allSkill.Add(SkillClipType.GOLDTIME);//金钱
        m_allSkill.Add(SkillClipType.SCORETIME);//双倍

        // Four ids are added, but AddRoleSkill reads only as many as m_allSkill holds, which is
        // three.
        m_allSkillId.Add(1001001);
        m_allSkillId.Add(1001002);
        m_allSkillId.Add(1001003);
        m_allSkillId.Add(1001004);

		m_people.m_list_model.scrollPane.scrollStep = 2.2f;

		AddLightEff();

		InitModelList();

		DoSpecialEffect();

		SetChoose();

		ShowDesc();

		PlayOpenPanelAni(OpenAniFinish);

		// The tutorial overlay opens until the role tutorial is recorded as done.
		if (!TeachSystem.GetInstance().GetData().m_role)
		{
			RoleTeachPanel roleTeach = CreatePanel<RoleTeachPanel>("RoleTeachPanel");
		}
        ShowAdvBtn();
	}

    /// <summary>
    /// pis:1.是不是开启了激励视频2.是不是播放了所有信息3.显示哪一条
    /// </summary>
    private void ShowAdvBtn()
    {
        // The next gift is looked up under key AdvNum + 1; for example, with three gifts, AdvNum 2
        // shows gift 3 and AdvNum 3 hides the button.
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            if (SwimTaskSystem.GetInstance().AdvNum >= ReadXml.Instance.m_allAdvGift.Count)
            {
                m_people.m_free_zuan.visible = false;
            }
            else
            {
                if (ReadXml.Instance.m_allAdvGift.ContainsKey(SwimTaskSystem.GetInstance().AdvNum + 1))
                {
                    m_people.m_free_zuan.visible = true;
                    // prompt_id "101" picks the free_zuan icon and any other id picks free_jinbi;
                    // the count label shows prompt_num as stored.
                    if (ReadXml.Instance.m_allAdvGift[SwimTaskSystem.GetInstance().AdvNum + 1].prompt_id == "101")
                    {
                        (m_people.m_free_zuan as Talvenor.Cover.UI_free_zuan).m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_zuan");
                    }
                    else
                    {
                        (m_people.m_free_zuan as Talvenor.Cover.UI_free_zuan).m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_jinbi");
                    }
                    int advNum = SwimTaskSystem.GetInstance().AdvNum;
                     (m_people.m_free_zuan as Talvenor.Cover.UI_free_zuan).m_font_num.text = ReadXml.Instance.m_allAdvGift[advNum + 1].prompt_num;
                }
            }
        }
        else
        {
            m_people.m_free_zuan.visible = false;
        }
    }
    private void OnAdvClick()
    {
        // An ad is requested only while rewarded video is enabled; the SDK then calls AdvSuccess
        // or AdvFaild.
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
        }
    }
    private void AdvFaild()
    {
        PromptPanel prompt = CreatePanel<PromptPanel>("PromptPanel", -5f);
        // The message shown depends on SDKMannger.IsOpnVideoAD.
        if (SDKMannger.IsOpnVideoAD)
        {
            prompt.SetPrompt(SDKMannger.NoVideoDes);
        }
        else
        {
            prompt.SetPrompt(SDKMannger.NoRewardDes);
        }
    }
    private void AdvSuccess()
    {
        UMengMannger.Instance.logADSuiPianPack();
        int advNum = SwimTaskSystem.GetInstance().AdvNum;
        // The counter advances only when a gift exists for the next key, so a success past the
        // last gift grants nothing but still refreshes the button and runs m_advBtnCall.
        if (ReadXml.Instance.m_allAdvGift.ContainsKey(advNum + 1))
        {
            SwimTaskSystem.GetInstance().AdvNum ++;
            List<itemInfo> allitem=new List<itemInfo>();
            // prompt_id and prompt_num are parallel comma lists: "1,2" with "50,3" grants 50 of
            // item 1 and 3 of item 2. num needs at least as many entries as id, and every entry
            // must parse as an int.
            string[] id = ReadXml.Instance.m_allAdvGift[advNum + 1].prompt_id.Split(',');
            string[] num = ReadXml.Instance.m_allAdvGift[advNum + 1].prompt_num.Split(',');
            for (int i = 0; i < id.Length; i++)
            {
                itemInfo item = new itemInfo(id[i], num[i]);
                allitem.Add(item);
                ItemSystem.GetInstance().PlusItem(int.Parse(id[i]), int.Parse(num[i]));
            }
            FishPropPanel fish = CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            fish.SetProp(allitem);
        }
        ShowAdvBtn();
        if (m_advBtnCall!=null)
        {
            m_advBtnCall();
        }
    }

	void Update() {
		// Escape closes the panel only while it holds the top z-order, so it is ignored when
		// another panel sits above.
		if (Input.GetKeyDown(KeyCode.Escape) && m_zorder == GameUIPanelController.Instance.GetOrder()) {
			OnCloseClick();
		}
	}

	private void LoadModel() {

        for (int i = 0; i < m_allRoleId.Count; i++)
        {
			
			GameObject roleObject = SystemTools.GetRoleObject(RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[i]).role_model);
			DestroyObject(roleObject);
		}
	}

	/// <summary>
	/// The middle slot shows the item after the first one in view (see DoSpecialEffect). Selecting
	/// the preceding index centres the role in use, with index 0 wrapping to the last: a role in
	/// use at index 3 selects 2, and one at index 0 with five roles selects 4.
	/// </summary>
	private void SetChoose() {
        for (int i = 0; i < m_allRoleId.Count; i++)
        {
			if (m_allRoleId[i] == PlayerInfoSystem.GetInstance().UsingRole) {
				if (i == 0) {
					m_people.m_list_model.AddSelection(m_allRoleId.Count - 1, true);
				} else {
					m_people.m_list_model.AddSelection(i - 1, true);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Shows the centred role's details first, then binds input.
	/// </summary>
	private void OpenAniFinish() {
		ListStop();

		BindEvent();
	}

	/// <summary>
	/// Every handler added here is removed in RemoveEvent, so the two lists must stay in step.
	/// </summary>
	private void BindEvent() {
		m_people.m_People_01.m_Chest_Title_02_02.onClick.Add(OnCloseClick);
		m_people.m_People_09.m_main_button_04.onClick.Add(OnBuyClick);
		m_people.m_People_09.m_main_button_01.onClick.Add(OnSelectClick);
		m_people.m_People_01.m_Chest_Title_02_03.m_plus.onClick.Add(OnShopClick);

		m_people.m_graph_touch.onTouchBegin.Add(OnTouchBegin);
		m_people.m_graph_touch.onTouchEnd.Add(OnTouchEnd);

		m_people.m_graph_kiss.onClick.Add(OnHeartClick);

        m_people.m_free_zuan.onClick.Add(OnAdvClick);
        for (int i = 0; i < m_allSkillItem.Count; i++)
        {
			m_allSkillItem[i].BindEvent();
		}
	}

	public void RemoveEvent() {
		m_people.m_People_01.m_Chest_Title_02_02.onClick.Remove(OnCloseClick);
		m_people.m_People_09.m_main_button_04.onClick.Remove(OnBuyClick);
		m_people.m_People_09.m_main_button_01.onClick.Remove(OnSelectClick);
		m_people.m_People_01.m_Chest_Title_02_03.m_plus.onClick.Remove(OnShopClick);

		m_people.m_graph_touch.onTouchBegin.Remove(OnTouchBegin);
		m_people.m_graph_touch.onTouchEnd.Remove(OnTouchEnd);

		m_people.m_graph_kiss.onClick.Remove(OnHeartClick);

		m_people.m_free_zuan.onClick.Remove(OnAdvClick);

        for (int i = 0; i < m_allSkillItem.Count; i++)
        {
			m_allSkillItem[i].RemoveEvent();
		}
	}

	/// <summary>
	/// Puts the effect_light object into the m_graph_light holder through a GoWrapper.
	/// </summary>
	private void AddLightEff() {
		GameObject light = SystemTools.GetEffectObject("effect_light");
		GoWrapper wrapper = new GoWrapper(light);
		m_people.m_graph_light.SetNativeObject(wrapper);
	}

	/// <summary>
	/// Multicast like SetCloseCallBack; OnCloseClick clears it, so it never runs once closing
	/// starts.
	/// </summary>
	public void SetCallBack(MainCallBack callBack) {
		m_roleCallBack += callBack;
	}

	/// <summary>
	/// Adds or removes the arrow handlers. They stay off while scrolling or dragging, so a new
	/// scroll cannot start mid-way, and ListStop or a short tap turns them back on.
	/// </summary>
	private void ButtonEvent(bool btnEvent) {
		if (btnEvent) {
			m_people.m_People_03.onClick.Add(OnLeftClick);
			m_people.m_People_04.onClick.Add(OnRightClick);
		} else {
			m_people.m_People_03.onClick.Remove(OnLeftClick);
			m_people.m_People_04.onClick.Remove(OnRightClick);
		}
	}

	private void InitModelList() {
		// Virtual looping list: items are recycled, numItems is the role count, and RenderListItem
		// receives the data index.
		m_people.m_list_model.SetVirtualAndLoop();
		m_people.m_list_model.itemRenderer = RenderListItem;
        m_people.m_list_model.numItems = m_allRoleId.Count;
		// onScroll drives DoSpecialEffect on every move, and onScrollEnd calls ListStop once the
		// list settles.
		m_people.m_list_model.scrollPane.onScroll.Add(DoSpecialEffect);
		m_people.m_list_model.scrollPane.onScrollEnd.Add(ListStop);
	}

	/// <summary>
	/// Builds the role model for one data index, places it in the item and records it so
	/// m_roleIndex lookups find it.
	/// </summary>
	private void RenderListItem(int index, GObject obj) {
		UI_con_model item = (UI_con_model)obj;

		var roleInfo = RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[index]);
		RoleData roleData = RoleSystem.GetInstance().GetRoleData(roleInfo.role_id);
		item.m_TEXT.text = index.ToString();
		//模型logo
		var roleObject = SystemTools.GetRoleObject(roleInfo.role_model);
		// The model carries its role id so ListStop can check ownership from the centred object.
		roleObject.GetComponentInChildren<RoleAction>().m_roleId = roleInfo.role_id;
		// These fixed scale, position and rotation values fit the model inside the item's graph
		// holder.
		roleObject.transform.localScale = new Vector3(180f, 180f, 180f);
		roleObject.transform.localPosition = new Vector3(64, -289.3f, 0);
		roleObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 170, 0));
		var wrapper = new GoWrapper(roleObject);
		item.m_graph_model.SetNativeObject(wrapper);
		roleObject.GetComponentInChildren<RoleAction>().SoundSwitch = true;


		if (m_allRoleObject.ContainsKey(index)) {
			m_allRoleObject[index] = roleObject;
		} else
        {
			m_allRoleObject.Add(index, roleObject);
		}


		// m_usingNum fills five bars of ten points each; for example, 23 gives 10, 10 and 3 for
		// the first three bars.
		int level = roleData.m_usingNum;
		item.m_heart.m_qinmidu_01.value = level > 10 ? 10 : level;
		item.m_heart.m_qinmidu_02.value = level > 20 ? 10 : level - 10;
		item.m_heart.m_qinmidu_03.value = level > 30 ? 10 : level - 20;
		item.m_heart.m_qinmidu_04.value = level > 40 ? 10 : level - 30;
		item.m_heart.m_qinmidu_05.value = level > 50 ? 10 : level - 40;
	}

	private void OnHeartClick() {
		PromptPanel prompt = CreatePanel<PromptPanel>("PromptPanel", -5f);
		prompt.SetPrompt("每次升级或者闯关都能增加好感度哦，快快和汤姆他们成为好朋友吧！");
	}

	/// <summary>
	/// Runs on every scroll frame and once during ViewInit; it disables the arrows until ListStop.
	/// </summary>
	private void DoSpecialEffect() {
		ButtonEvent(false);

		// mid is the viewport centre in content coordinates, and each child's distance is measured
		// from its own centre.
		float mid = m_people.m_list_model.scrollPane.posX + m_people.m_list_model.viewWidth / 2f;
		int cCount = m_people.m_list_model.numChildren;

		m_people.m_kiss.selectedIndex = 1;
		// action is read before m_roleIndex changes below, so it belongs to the previously centred
		// role, which is returned to its idle pose.
		RoleAction action = m_allRoleObject[m_roleIndex].GetComponentInChildren<RoleAction>();

		for (int i = 0; i < cCount; i++) {
			GObject obj = m_people.m_list_model.GetChildAt(i);
			float dist = Mathf.Abs(mid - obj.x - obj.width / 2);
			if (dist > obj.width) { //no intersection
				obj.SetScale(0.9f, 0.9f);
				((UI_con_model)obj).m_heartCtrl.selectedIndex = 0;
			} else {
				// Scale falls linearly from 1.5 at the centre to 0.9 at one item width away: an
				// item half a width off-centre gets 0.9 + 0.5 × 0.6 = 1.2.
				float ss = 0.9f + (1 - dist / obj.width) * 0.6f;
				obj.SetScale(ss, ss);
				((UI_con_model)obj).m_heartCtrl.selectedIndex = 0;
			}
		}

		if (action) {
			action.PlayStay();
			action.SetZeroZ();
			action.ClickEvent = false;

		}
		// The middle slot is the child after the first one in view, wrapped by numItems so the
		// last index is followed by 0.
		m_roleIndex = (m_people.m_list_model.GetFirstChildInView() + 1) % m_people.m_list_model.numItems;
	}

	/// <summary>
	/// Runs when scrolling stops, when opening finishes and after an unlock.
	/// </summary>
	private void ListStop() {
		ButtonEvent(true);

		AddRoleSkill();

		m_people.m_People_12.text = RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]).role_name;

		m_roleaction = m_allRoleObject[m_roleIndex].GetComponentInChildren<RoleAction>();

		int RoleChooseInt = 0;

		if (m_roleIndex == m_allRoleId.Count - 1) {
			RoleChooseInt = 0;
		} else {
			RoleChooseInt = m_roleIndex + 1;
		}

		// Ownership sets the heart toggle on child 1, the middle slot, and the kiss controller: 0
		// for owned roles, 1 otherwise.
		if (RoleSystem.GetInstance().RoleIsHave(m_roleaction.m_roleId)) {
			((UI_con_model)m_people.m_list_model.GetChildAt(1)).m_heartCtrl.selectedIndex = 1;
			showKiss = true;
			m_people.m_kiss.selectedIndex = 0;
		} else {
			((UI_con_model)m_people.m_list_model.GetChildAt(1)).m_heartCtrl.selectedIndex = 0;
			showKiss = false;
			m_people.m_kiss.selectedIndex = 1;
		}
		// The centred role greets, is moved forward and accepts clicks, which DoSpecialEffect and
		// the arrow handlers undo.
		if (m_roleaction) {
			m_roleaction.PlayHi();
			m_roleaction.SetMaxZ();
			m_roleaction.ClickEvent = true;
		}

		SetRoleInfo();
	}

	private void CloseRoleSound() {
		m_roleaction.SoundSwitch = false;
	}

	private void PlayRoleSound() {
		m_roleaction.SoundSwitch = true;
	}

	/// <summary>
	/// The button page depends first on ownership, then on unlock_res for locked roles.
	/// </summary>
	private void SetRoleInfo() {

		role roleInfo = RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]);
		if (RoleSystem.GetInstance().RoleIsHave(m_allRoleId[m_roleIndex])) {
			//锁上的toggle关闭
			m_people.m_black.selectedIndex = 1;
			if (PlayerInfoSystem.GetInstance().UsingRole == m_allRoleId[m_roleIndex]) {
				SetBtnState(ChooseState.SELECT);
			} else {
				SetBtnState(ChooseState.UNSELECT);
			}
		} else {
			m_people.m_black.selectedIndex = 0;
			// unlock_res values -2, -3 and -4 select special unlock pages; any other value shows
			// the price page.
			switch (roleInfo.unlock_res) {
				case -2:
                    SetBtnState(ChooseState.SIGN);
					break;
				case -3:
					SetBtnState(ChooseState.RECHARGE);
					break;
                case -4:
                    SetBtnState(ChooseState.BUILD);
                    // Buildings still needed are 33 minus the built count, so 20 built shows 13.
                    m_people.m_People_09.m_btn_build.m_People_Choice_01_02.text = "还差"+(33 - PoolLevelUpSystem.GetInstance().GetBuildNum()).ToString()+"个建筑";
                    break;
				default:
					SetBtnState(ChooseState.Open);
					break;
			}
		}

		// A skill_icon of "-1" means the role has no skill panel.
		if (roleInfo.skill_icon != "-1") {
			m_people.m_jineng.visible = true;
			m_people.m_jineng.m_zzq_01.url = UIPackage.GetItemURL("Main", roleInfo.skill_icon);
			m_people.m_jineng.m_font_04.text = roleInfo.skill_desc;
		} else {
			m_people.m_jineng.visible = false;
		}

		// m_ben_jiesuo is shown for role 705002 alone.
		if (roleInfo.role_id == 705002) {
			m_people.m_ben_jiesuo.visible = true;
		} else {
			m_people.m_ben_jiesuo.visible = false;
		}

		ShowDesc();
	}

	/// <summary>
	/// A role_desc of "-1" means no description and uses page 2. Exactly one ';' gives two lines on
	/// page 0; any other split count shows only the first part on page 1, so "a;b;c" shows "a".
	/// </summary>
	private void ShowDesc() {
		string roleDesc = RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]).role_desc;
		if (roleDesc != "-1") {
			string[] strs = GetString(roleDesc);

            

			if (strs.Length == 2) {
                m_people.m_desc.selectedIndex = 0;
				m_people.m_font_desc.text = strs[0];
				m_people.m_font_desc1.text = strs[1];
			} else {
                m_people.m_desc.selectedIndex = 1;
				m_people.m_font_desc.text = strs[0];
			}
		} else {
			m_people.m_desc.selectedIndex = 2;
			m_people.m_font_desc.text = "";
		}
	}

	private string[] GetString(string str) {
		return str.Split(';');
	}

	/// <summary>
	/// Disposes the skill rows before releasing the z-order slot and destroying the panel object.
	/// </summary>
	public override void OnClosePanel(float t_time = 0) {
		var oldChildText = m_people.m_People_11.GetChildren();
		for (int i = 0; i < oldChildText.Length; i++)
        {
			oldChildText[i].Dispose();
		}

		GameUIPanelController.Instance.RemovePanelZorder();
		Destroy(this.gameObject);
	}

	private void UpDataGoldCount() {
		m_people.m_People_01.m_Chest_Title_02_03.m_currency_05.text = ItemSystem.GetInstance().GoldCount.ToString();
	}

	private void UpDataDiamondCount() {
		m_people.m_People_01.m_Chest_Title_02_03.m_currency_06.text = ItemSystem.GetInstance().DiamondCount.ToString();
	}

	/// <summary>
	/// A swipe more than 20 px right of the start scrolls like OnLeftClick, and more than 20 px
	/// left scrolls like OnRightClick. A move of 20 px or less counts as a tap and only restores
	/// the arrows.
	/// </summary>
	private void OnTouchEnd() {
		Vector2 touchPoint = Stage.inst.touchPosition;
		if (touchPoint.x - 20f > m_touchPoint.x) {
			OnLeftClick();
		}
		if (touchPoint.x + 20f < m_touchPoint.x) {
			OnRightClick();
		}
		if (Mathf.Abs(touchPoint.x - m_touchPoint.x) <= 20f) {
			ButtonEvent(true);
		}
	}

	private void OnTouchBegin() {
		ButtonEvent(false);
		m_touchPoint = Stage.inst.touchPosition;
	}

	/// <summary>
	/// Currency events are unsubscribed and the role callback cleared before the close animation;
	/// CloseCallBack then runs the close callbacks and destroys the panel.
	/// </summary>
	private void OnCloseClick() {
		AudioManager.Instance.Play(141);
		m_roleCallBack = null;
		ItemSystem.GetInstance().RemoveGoldCountEvent(UpDataGoldCount);
		ItemSystem.GetInstance().RemoveDiamondEvent(UpDataDiamondCount);
		PlayClosePanelAni(CloseCallBack);
	}

	private void CloseCallBack() {
		if (m_closeCallBack != null)
        {
			m_closeCallBack();
		}
		OnClosePanel();
	}

	/// <summary>
	/// An owned role only gets a prompt. An unlock_res of -1 opens the role at once. Otherwise the
	/// role opens if MoneyEnough passes for that currency and unlock_count, and a gift offer is
	/// shown if it does not.
	/// </summary>
	private void OnBuyClick() {
		AudioManager.Instance.Play(141);
		if (RoleSystem.GetInstance().RoleIsHave(m_allRoleId[m_roleIndex])) {

			//提示人物已解锁
			PromptPanel tip = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -3f);
			tip.SetPrompt("人物已经开启");
			return;
		}
		role roleInfo = RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]);
		if (roleInfo.unlock_res != -1) {
			if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(roleInfo.unlock_res), roleInfo.unlock_count)) {
				//解锁人物
				CloseRoleSound();
				ModelPropPanel panel = CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
				panel.SetModel(m_allRoleId[m_roleIndex]);
				panel.SetCloseCallBack(PlayRoleSound);

				RoleSystem.GetInstance().OpenRole(m_allRoleId[m_roleIndex]);

				// Re-reads ownership so the button, skill rows and greeting reflect the newly
				// opened role.
				SetRoleInfo();
				AddRoleSkill();
				ListStop();
				return;
			} else {
				//提示金额不足
				MoneyType can = SystemTools.GetMoneyType(roleInfo.unlock_res);
				if (can == MoneyType.GOLD) {
					Gift2Panel tip = CreatePanel<Gift2Panel>("Gift2Panel", -5f);
					tip.SetGiftId(1115);
					return;
				} else if (can == MoneyType.DIAMOND) {
					// Diamond shortfalls offer gift 1114 up to a cost of 325 and gift 1129 above
					// it.
					if (roleInfo.unlock_count <= 325) {
						Gift2Panel tip = CreatePanel<Gift2Panel>("Gift2Panel", -5f);
						tip.SetGiftId(1114);
						return;
					} else {
						Gift2Panel tip = CreatePanel<Gift2Panel>("Gift2Panel", -5f);
						tip.SetGiftId(1129);
						return;
					}
				}
			}
		} else
        {
			//星球解锁
			RoleSystem.GetInstance().OpenRole(m_allRoleId[m_roleIndex]);
			SetRoleInfo();
			ListStop();
		}
	}

	private void GotoShop() {
		ShopPanel shopPanel = CreatePanel<ShopPanel>("ShopPanel", -3f);
	}

	/// <summary>
	/// Writes the centred role as the one in use, refreshes the button page, then runs the
	/// selection callbacks.
	/// </summary>
	private void OnSelectClick() {
		AudioManager.Instance.Play(141);
		PlayerInfoSystem.GetInstance().UsingRole = m_allRoleId[m_roleIndex];
		SetRoleInfo();
		if (m_roleCallBack != null) {
			m_roleCallBack();
		}
	}

	private void OnShopClick() {
		AudioManager.Instance.Play(137);
        ShopPanel shopPanel = CreatePanel<ShopPanel>("ShopPanel", -4f);
	}

	/// <summary>
	/// Puts the current role in its idle pose and scrolls with animation; the arrows come back when
	/// ListStop runs.
	/// </summary>
	private void OnLeftClick() {
		AudioManager.Instance.Play(140);
		ButtonEvent(false);
		RoleAction action = m_allRoleObject[m_roleIndex].GetComponentInChildren<RoleAction>();
		if (action) {
			action.PlayStay();
			action.ClickEvent = false;
		}
		m_people.m_list_model.scrollPane.ScrollLeft(2.2f, true);
	}

	private void OnRightClick() {
		AudioManager.Instance.Play(140);
		ButtonEvent(false);
		RoleAction action = m_allRoleObject[m_roleIndex].GetComponentInChildren<RoleAction>();
		if (action) {
			action.PlayStay();
			action.ClickEvent = false;
		}
		m_people.m_list_model.scrollPane.ScrollRight(2.2f, true);
	}

	protected override void ExtendInit() {
		// Registers ItemRoleSkillExt for People_parts so CreateObject in AddRoleSkill yields that
		// type; without it, the as cast there gives null.
		UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Main", "People_parts"), typeof(ItemRoleSkillExt));
	}

	/// <summary>
	/// Maps each state to a page of m_c1; the Open page also fills the unlock price and currency
	/// icon for the centred role.
	/// </summary>
	private void SetBtnState(ChooseState state) {
		switch (state) {
			case ChooseState.LOCK:
                m_people.m_People_09.m_c1.selectedIndex = 2;
				break;
			case ChooseState.SELECT:
                m_people.m_People_09.m_c1.selectedIndex = 1;
                break;
			case ChooseState.UNSELECT:
                m_people.m_People_09.m_c1.selectedIndex = 0;
                break;
			case ChooseState.Open:
                m_people.m_People_09.m_c1.selectedIndex = 3;
                role roleInfo = RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]);
                m_people.m_People_09.m_main_button_04.m_People_Choice_02_05.text = roleInfo.unlock_count.ToString();
                m_people.m_People_09.m_main_button_04.m_People_Choice_02_06.url = SystemTools.GetMoneyIcon(SystemTools.GetMoneyType(roleInfo.unlock_res));
                break;
            case ChooseState.SIGN:
                m_people.m_People_09.m_c1.selectedIndex = 4;
                break;
			case ChooseState.RECHARGE:
                m_people.m_People_09.m_c1.selectedIndex = 5;
                break;
            case ChooseState.BUILD:
                m_people.m_People_09.m_c1.selectedIndex = 7;
                break;
        }
    }

	/// <summary>
	/// Disposes the existing rows, then builds one row per entry in m_allSkill for the centred role
	/// and binds each row's events at once.
	/// </summary>
	public void AddRoleSkill() {
		var oldChildText = m_people.m_People_11.GetChildren();
		for (int i = 0; i < oldChildText.Length; i++)
        {
			oldChildText[i].Dispose();
		}

		m_allSkillItem.Clear();

		for (int i = 0; i < m_allSkill.Count; i++) {
			ItemRoleSkillExt item = UIPackage.CreateObject("Main", "People_parts") as ItemRoleSkillExt;

			RoleData roleData = RoleSystem.GetInstance().GetRoleData(m_allRoleId[m_roleIndex]);
			
			item.SetItemInfo(this, m_allRoleId[m_roleIndex], m_allSkillId[i], m_allSkill[i], roleData, RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]));

			m_people.m_People_11.AddChild(item);

			m_allSkillItem.Add(item);

			item.BindEvent();
		}
	}

	/// <summary>
	/// Plays the level-up effect and action, then calls BindEvent again after one second; Invoke
	/// finds it by method name, so renaming BindEvent breaks this call.
	/// </summary>
	public void AddLevelUpEff() {
		GameObject light = SystemTools.GetEffectObject("effect_lvup");
		GoWrapper wrapper = new GoWrapper(light);
		m_people.m_graph_levelUpEff.SetNativeObject(wrapper);

		RoleAction action = m_allRoleObject[m_roleIndex].GetComponentInChildren<RoleAction>();
		if (action) {
			action.LevelUpAction();
		}
		Invoke("BindEvent", 1.0f);
	}

	/// <summary>
	/// Updates the existing rows in place for the centred role. Child i is paired with
	/// m_allSkill[i] and m_allSkillId[i], so it relies on rows that AddRoleSkill built in the same
	/// order.
	/// </summary>
	public void RefreshRoleSkill() {
		var oldChildText = m_people.m_People_11.GetChildren();
		for (int i = 0; i < oldChildText.Length; i++)
        {
            RoleData roleData = RoleSystem.GetInstance().GetRoleData(m_allRoleId[m_roleIndex]);

            (oldChildText[i] as ItemRoleSkillExt).SetItemInfo(this, m_allRoleId[m_roleIndex], m_allSkillId[i], m_allSkill[i], roleData, RoleSystem.GetInstance().GetRoleInfo(m_allRoleId[m_roleIndex]));
		}
	}
}
