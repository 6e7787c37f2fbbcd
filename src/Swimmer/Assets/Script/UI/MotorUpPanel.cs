/*
 * Shows a looping virtual carousel of the boats from MotorSystem's show list, where the player
 * scrolls, unlocks, selects or tries a boat and sees its skill items. While scrolling, visible
 * items are scaled by their distance from the view center and m_motorIndex follows the item after
 * the first one in view. When scrolling ends, the name, description, button state and skill items
 * are rebuilt for that index. Gold and diamond labels follow ItemSystem events until close. A
 * video-ad button grants the next reward tier from m_allAdvGift.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor;
using Talvenor.Main;
using UnityEngine;

public class MotorUpPanel : BasePanelManager
{
    private UI_People m_people;
    /// <summary>
    /// Position in m_allMotorId of the boat treated as centered; it is also the key into
    /// m_allMotorObject, so that boat must have been rendered before DoSpecialEffect or ListStop
    /// reads it.
    /// </summary>
    protected int m_motorIndex;
    private PeoplePanel.MainCallBack m_motorCallBack;
    private SystemTools.VoidCallBack m_closeCallBack;
    private SystemTools.VoidCallBack m_advBtnCall;

    /// <summary>
    /// m_allSkill and m_allSkillId are read at the same position in AddMotorSkill and
    /// RefreshMotorAbility, so their orders must stay aligned.
    /// </summary>
    protected List<SkillClipType> m_allSkill = new List<SkillClipType>();
    protected List<int> m_allSkillId = new List<int>();
    protected List<int> m_allMotorId = new List<int>();
    /// <summary>
    /// Keyed by the index RenderListItem receives; a later render of the same index replaces the
    /// stored boat.
    /// </summary>
    protected Dictionary<int, GameObject> m_allMotorObject = new Dictionary<int, GameObject>();
    protected List<ItemMotorAbilityExt> m_allSkillItem = new List<ItemMotorAbilityExt>();

    /// <summary>
    /// Set on touch begin and compared on touch end to pick the scroll direction.
    /// </summary>
    private Vector2 m_touchPoint = new Vector2(0f, 0f);

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Main", "Main", "People");
        }
    }

    public void SetAdvBtnCall(SystemTools.VoidCallBack call)
    {
        m_advBtnCall += call;
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        this.m_people = (UI_People)this.m_mainView.ui;
        this.m_allMotorId = Singleton<MotorSystem>.GetInstance().GetShowId();
        this.m_motorIndex = 0;
        Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(new ItemSystem.PlayerCallBack(this.UpDataGoldCount));
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(new ItemSystem.PlayerCallBack(this.UpDataDiamondCount));
        motorboat motorInfo = Singleton<MotorSystem>.GetInstance().GetMotorInfo(Singleton<PlayerInfoSystem>.GetInstance().UsingMotor);
        this.m_allSkill.Add(SkillClipType.SPEEDTIME);
        this.m_allSkill.Add(SkillClipType.DARTTIME);
        this.m_allSkill.Add(SkillClipType.DEFENSETIME);
        this.m_allSkillId.Add(2001001);
        this.m_allSkillId.Add(2001002);
        this.m_allSkillId.Add(2001003);
        this.m_allSkillId.Add(2001004);
        this.AddLightEff();
        // RenderListItem fills m_allMotorObject, and DoSpecialEffect and ListStop below look up
        // m_motorIndex in it.
        this.InitModelList();
        this.DoSpecialEffect();
        // The selection is placed one before the boat in use because DoSpecialEffect takes the
        // item after the first one in view: with 5 boats and the used one at 0, index 4 is
        // selected and (4 + 1) % 5 gives 0.
        this.SetChoose();
        this.ShowDesc();
        this.ListStop();
        // Button and touch handlers are bound only once the open animation completes.
        base.PlayOpenPanelAni(new PlayCompleteCallback(this.BindEvent), 0);
        this.m_people.m_jineng.visible = false;
        this.m_people.m_ben_jiesuo.visible = false;
        // Opens the motor tutorial on top while TeachSystem's m_motor flag is false.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_motor)
        {
            MotorTeachPanel panel1 = BasePanelManager.CreatePanel<MotorTeachPanel>("MotorTeachPanel", 0f);
        }
        this.ShowAdvBtn();
    }

    private void ShowAdvBtn()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            // AdvNum counts tiers already claimed. With 3 tiers, AdvNum 3 hides the button and
            // AdvNum 1 shows tier 2. If the next tier key is missing below the count, visibility
            // is left as it was.
            if (Singleton<SwimTaskSystem>.GetInstance().AdvNum >= ReadXml.Instance.m_allAdvGift.Count)
            {
                this.m_people.m_free_zuan.visible = false;
            }
            else if (ReadXml.Instance.m_allAdvGift.ContainsKey(Singleton<SwimTaskSystem>.GetInstance().AdvNum + 1))
            {
                this.m_people.m_free_zuan.visible = true;
                // prompt_id "101" picks the free_zuan icon; any other id picks free_jinbi. The
                // label shows prompt_num as raw text.
                if ((ReadXml.Instance.m_allAdvGift[Singleton<SwimTaskSystem>.GetInstance().AdvNum + 1] as ads_reward_config).prompt_id == "101")
                {
                    (this.m_people.m_free_zuan as Talvenor.Cover.UI_free_zuan).m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_zuan");
                }
                else
                {
                    (this.m_people.m_free_zuan as Talvenor.Cover.UI_free_zuan).m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_jinbi");
                }
                int advNum = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
                (this.m_people.m_free_zuan as Talvenor.Cover.UI_free_zuan).m_font_num.text = (ReadXml.Instance.m_allAdvGift[advNum + 1] as ads_reward_config).prompt_num;
            }
        }
        else
        {
            this.m_people.m_free_zuan.visible = false;
        }
    }

    private void OnAdvClick()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(new SystemTools.VoidCallBack(this.AdvSuccess), new SystemTools.VoidCallBack(this.AdvFaild));
        }
    }

    private void AdvFaild()
    {
        PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5f);
        // The message text is chosen by the static IsOpnVideoAD flag.
        if (SDKMannger.IsOpnVideoAD)
        {
            panel.SetPrompt(SDKMannger.NoVideoDes, null, null);
        }
        else
        {
            panel.SetPrompt(SDKMannger.NoRewardDes, null, null);
        }
    }

    private void AdvSuccess()
    {
        UMengMannger.Instance.logADSuiPianPack();
        int advNum = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
        // The reward is granted only when the next tier exists. AdvNum is raised before the items
        // are added.
        if (ReadXml.Instance.m_allAdvGift.ContainsKey(advNum + 1))
        {
            Singleton<SwimTaskSystem>.GetInstance().AdvNum++;
            List<itemInfo> items = new List<itemInfo>();
            // The id and count lists are comma-separated and paired by position, so "101,102" with
            // "50,10" adds 50 of item 101 and 10 of item 102; prompt_num needs at least as many
            // entries as prompt_id.
            string[] strArray = (ReadXml.Instance.m_allAdvGift[advNum + 1] as ads_reward_config).prompt_id.Split(new char[] { ',' });
            string[] strArray2 = (ReadXml.Instance.m_allAdvGift[advNum + 1] as ads_reward_config).prompt_num.Split(new char[] { ',' });
            for (int i = 0; i < strArray.Length; i++)
            {
                itemInfo item = new itemInfo(strArray[i], strArray2[i]);
                items.Add(item);
                Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(strArray[i]), int.Parse(strArray2[i]));
            }
            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            panel.SetProp(items);
        }
        // The button is refreshed for the new AdvNum and m_advBtnCall runs even when no tier was
        // granted.
        this.ShowAdvBtn();
        if (this.m_advBtnCall != null)
        {
            this.m_advBtnCall();
        }
    }

    private void Update()
    {
        // Escape closes the panel only when its m_zorder equals the controller's current order, so
        // only the top panel reacts.
        if (Input.GetKeyDown(KeyCode.Escape) && (m_zorder == SingletonRenvilin<GameUIPanelController>.Instance.GetOrder()))
        {
            this.OnCloseClick();
        }
    }

    private void LoadModel()
    {
        for (int i = 0; i < this.m_allMotorId.Count; i++)
        {
            GameObject gameObject = SystemTools.GetRoleObject(Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[i]).motorboat_model);
            UnityEngine.Object.DestroyObject(gameObject);
        }
    }

    private void SetChoose()
    {
        // Finds the boat in use and selects the list item before it, wrapping to the last item
        // when it is first. If the boat is absent, nothing is selected.
        for (int i = 0; i < this.m_allMotorId.Count; i++)
        {
            if (this.m_allMotorId[i] == Singleton<PlayerInfoSystem>.GetInstance().UsingMotor)
            {
                if (i == 0)
                {
                    this.m_people.m_list_model.AddSelection(this.m_allMotorId.Count - 1, true);
                }
                else
                {
                    this.m_people.m_list_model.AddSelection(i - 1, true);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Each binding here has a matching removal in RemoveEvent. m_main_button_01 and m_btn_try both
    /// go to OnSelectClick.
    /// </summary>
    private void BindEvent()
    {
        this.m_people.m_People_01.m_Chest_Title_02_02.onClick.Add(this.OnCloseClick);
        this.m_people.m_People_09.m_main_button_04.onClick.Add(this.OnBuyClick);
        this.m_people.m_People_09.m_main_button_01.onClick.Add(this.OnSelectClick);
        this.m_people.m_People_01.m_Chest_Title_02_03.m_plus.onClick.Add(this.OnShopClick);
        this.m_people.m_People_09.m_btn_try.onClick.Add(this.OnSelectClick);
        this.m_people.m_graph_touch.onTouchBegin.Add(this.OnTouchBegin);
        this.m_people.m_graph_touch.onTouchEnd.Add(this.OnTouchEnd);
        this.m_people.m_free_zuan.onClick.Add(this.OnAdvClick);
        for (int i = 0; i < this.m_allSkillItem.Count; i++)
        {
            this.m_allSkillItem[i].BindEvent();
        }
    }

    public void RemoveEvent()
    {
        this.m_people.m_People_01.m_Chest_Title_02_02.onClick.Remove(this.OnCloseClick);
        this.m_people.m_People_09.m_main_button_04.onClick.Remove(this.OnBuyClick);
        this.m_people.m_People_09.m_main_button_01.onClick.Remove(this.OnSelectClick);
        this.m_people.m_People_01.m_Chest_Title_02_03.m_plus.onClick.Remove(this.OnShopClick);
        this.m_people.m_People_09.m_btn_try.onClick.Remove(this.OnSelectClick);
        this.m_people.m_graph_touch.onTouchBegin.Remove(this.OnTouchBegin);
        this.m_people.m_graph_touch.onTouchEnd.Remove(this.OnTouchEnd);
        this.m_people.m_free_zuan.onClick.Remove(this.OnAdvClick);
        for (int i = 0; i < this.m_allSkillItem.Count; i++)
        {
            this.m_allSkillItem[i].RemoveEvent();
        }
    }

    private void AddLightEff()
    {
        GameObject go = SystemTools.GetEffectObject("effect_light");
        GoWrapper wrapper = new GoWrapper(go);
        this.m_people.m_graph_light.SetNativeObject(wrapper);
    }

    /// <summary>
    /// Callbacks are combined. They run after each selection in OnSelectClick and are dropped when
    /// closing starts.
    /// </summary>
    public void SetCallBack(PeoplePanel.MainCallBack callBack)
    {
        this.m_motorCallBack += callBack;
    }

    private void ButtonEvent(bool btnEvent)
    {
        if (btnEvent)
        {
            this.m_people.m_People_03.onClick.Add(this.OnLeftClick);
            this.m_people.m_People_04.onClick.Add(this.OnRightClick);
        }
        else
        {
            this.m_people.m_People_03.onClick.Add(this.OnLeftClick);
            this.m_people.m_People_04.onClick.Add(this.OnRightClick);
        }
    }

    private void InitModelList()
    {
        this.m_people.m_list_model.SetVirtualAndLoop();
        // In this loop mode each render gets an index into m_allMotorId, and a new boat object is
        // built every time an item is rendered.
        this.m_people.m_list_model.itemRenderer = new ListItemRenderer(this.RenderListItem);
        this.m_people.m_list_model.numItems = this.m_allMotorId.Count;
        this.m_people.m_list_model.scrollPane.onScroll.Add(delegate () {
            this.DoSpecialEffect();
        });
        this.m_people.m_list_model.scrollPane.onScrollEnd.Add(delegate () {
            this.ListStop();
        });
    }

    private void RenderListItem(int index, GObject obj)
    {
        UI_con_model model = (UI_con_model)obj;
        motorboat motorInfo = Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[index]);
        model.m_TEXT.text = index.ToString();
        GameObject go = SystemTools.GetMotorObject(motorInfo.motorboat_model);
        go.transform.localScale = new Vector3(140f, 140f, 140f);
        go.transform.localPosition = new Vector3(62f, -268.8f, 0f);
        go.transform.localRotation = Quaternion.Euler(new Vector3(0f, 147f, 0f));
        GoWrapper wrapper = new GoWrapper(go);
        model.m_graph_model.SetNativeObject(wrapper);
        MotorAction component = go.GetComponent<MotorAction>();
        component.MotorId = motorInfo.motorboat_id;
        // Keeps only the newest object per index, so the stop and turn calls reach the boat
        // currently shown.
        if (this.m_allMotorObject.ContainsKey(index))
        {
            this.m_allMotorObject[index] = go;
        }
        else
        {
            this.m_allMotorObject.Add(index, go);
        }
    }

    private void DoSpecialEffect()
    {
        this.ButtonEvent(false);
        // num is the x of the view center in content space; num4 is how far each child's center
        // lies from it.
        float num = this.m_people.m_list_model.scrollPane.posX + (this.m_people.m_list_model.viewWidth / 2f);
        int numChildren = this.m_people.m_list_model.numChildren;
        for (int i = 0; i < numChildren; i++)
        {
            GObject child = this.m_people.m_list_model.GetChildAt(i);
            float num4 = Mathf.Abs((float)((num - child.x) - (child.width / 2f)));
            // Children more than one width away stay at 0.9; closer ones grow linearly to 1.5 at
            // the center. With width 200 and distance 50, the scale is 0.9 + 0.75 * 0.6 = 1.35.
            if (num4 > child.width)
            {
                child.SetScale(0.9f, 0.9f);
            }
            else
            {
                float num5 = 0.9f + ((1f - (num4 / child.width)) * 0.6f);
                child.SetScale(num5, num5);
            }
        }
        // The previous boat is stopped before m_motorIndex moves on.
        MotorAction component = this.m_allMotorObject[this.m_motorIndex].GetComponent<MotorAction>();
        if (component != null)
        {
            component.StopBoat();
        }
        // The item after the first one in view, wrapped by numItems: with 4 boats and first in
        // view 3, the index becomes 0.
        this.m_motorIndex = (this.m_people.m_list_model.GetFirstChildInView() + 1) % this.m_people.m_list_model.numItems;
    }

    private void ListStop()
    {
        ButtonEvent(true);
        // Rebuilds the skill items, name, boat turn animation, buttons and description for the
        // boat the scroll settled on.
        AddMotorSkill();
        this.m_people.m_People_12.text = Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[this.m_motorIndex]).motorboat_name;
        MotorAction component = this.m_allMotorObject[this.m_motorIndex].GetComponent<MotorAction>();
        if (component != null)
        {
            component.TurnBoat();
        }
        this.SetMotorInfo();
    }

    private void SetMotorInfo()
    {
        // There are three cases. An owned boat shows Select or Unselect. A VIP's trial boat shows
        // Select or Try. Any other boat shows the unlock price.
        if (Singleton<MotorSystem>.GetInstance().MotorIsHave(this.m_allMotorId[this.m_motorIndex]))
        {
            this.m_people.m_black.selectedIndex = 1;
            if (Singleton<PlayerInfoSystem>.GetInstance().UsingMotor == this.m_allMotorId[this.m_motorIndex])
            {
                this.SetBtnState(ChooseState.SELECT);
            }
            else
            {
                this.SetBtnState(ChooseState.UNSELECT);
            }
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().IsVip && (Singleton<VipSystem>.GetInstance().TryBoat == this.m_allMotorId[this.m_motorIndex]))
        {
            this.m_people.m_black.selectedIndex = 1;
            if (Singleton<PlayerInfoSystem>.GetInstance().UsingMotor == this.m_allMotorId[this.m_motorIndex])
            {
                this.SetBtnState(ChooseState.SELECT);
            }
            else
            {
                this.SetBtnState(ChooseState.TRY);
            }
        }
        else
        {
            this.m_people.m_black.selectedIndex = 0;
            this.SetBtnState(ChooseState.Open);
        }
        this.ShowDesc();
    }

    private void ShowDesc()
    {
        string str = Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[this.m_motorIndex]).motor_desc;
        // "-1" means no description (page 2, empty text). Otherwise the text is split on ';'.
        // Exactly two parts use page 0 with two lines; any other count uses page 1 and shows only
        // the first part, so "a;b;c" shows "a".
        if (str != "-1")
        {
            string[] strArray = this.GetString(str);
            if (strArray.Length == 2)
            {
                this.m_people.m_desc.selectedIndex = 0;
                this.m_people.m_font_desc.text = strArray[0];
                this.m_people.m_font_desc1.text = strArray[1];
            }
            else
            {
                this.m_people.m_desc.selectedIndex = 1;
                this.m_people.m_font_desc.text = strArray[0];
            }
        }
        else
        {
            this.m_people.m_desc.selectedIndex = 2;
            this.m_people.m_font_desc.text = string.Empty;
        }
    }

    private string[] GetString(string str)
    {
        return str.Split(new char[] { ';' });
    }

    public override void OnClosePanel(float t_time = 0f)
    {
        // Skill items are disposed before the GameObject is destroyed, and the panel's z-order
        // entry is removed.
        GObject[] children = this.m_people.m_People_11.GetChildren();
        for (int i = 0; i < children.Length; i++)
        {
            children[i].Dispose();
        }
        SingletonRenvilin<GameUIPanelController>.Instance.RemovePanelZorder();
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void UpDataGoldCount()
    {
        this.m_people.m_People_01.m_Chest_Title_02_03.m_currency_05.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
    }

    private void UpDataDiamondCount()
    {
        this.m_people.m_People_01.m_Chest_Title_02_03.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(0x8d);
        // Clearing the select callbacks first stops later notifications. The currency removals
        // work with new delegate instances because delegates with the same target and method
        // compare equal.
        this.m_motorCallBack = null;
        Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(new ItemSystem.PlayerCallBack(this.UpDataGoldCount));
        Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(new ItemSystem.PlayerCallBack(this.UpDataDiamondCount));
        // The close callbacks and teardown run only after the close animation completes.
        base.PlayClosePanelAni(new PlayCompleteCallback(this.CloseCallBack), 0);
    }

    private void CloseCallBack()
    {
        if (this.m_closeCallBack != null)
        {
            this.m_closeCallBack();
        }
        this.OnClosePanel(0f);
    }

    private void OnBuyClick()
    {
        AudioManager.Instance.Play(0x8d);
        // An owned boat only gets a prompt.
        if (Singleton<MotorSystem>.GetInstance().MotorIsHave(this.m_allMotorId[this.m_motorIndex]))
        {
            PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -3f);
            panel.SetPrompt("赛艇已经开启", null, null);
        }
        else
        {
            motorboat motorInfo = Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[this.m_motorIndex]);
            // When unlock_res is -1 the boat opens at once with no cost check.
            if (motorInfo.unlock_res != -1)
            {
                // With enough money, the unlock preview opens, the boat is opened, and buttons and
                // skill items are refreshed.
                if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(motorInfo.unlock_res), motorInfo.unlock_count))
                {
                    ModelPropPanel panel2 = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
                    panel2.SetModel(this.m_allMotorId[this.m_motorIndex]);
                    Singleton<MotorSystem>.GetInstance().OpenMotor(this.m_allMotorId[this.m_motorIndex]);
                    this.SetMotorInfo();
                    this.AddMotorSkill();
                }
                else
                {
                    MoneyType type = SystemTools.GetMoneyType(motorInfo.unlock_res);
                    // Without enough money a gift panel opens. Gold gives gift 1115. Diamonds give
                    // 1114 up to 325 (0x145) and 1129 above that. Other money types open nothing.
                    if (type == MoneyType.GOLD)
                    {
                        Gift2Panel panel3 = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                        panel3.SetGiftId(1115);
                    }
                    else if (type == MoneyType.DIAMOND)
                    {
                        if (motorInfo.unlock_count <= 0x145)
                        {
                            Gift2Panel panel4 = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                            panel4.SetGiftId(1114);
                        }
                        else
                        {
                            Gift2Panel panel5 = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                            panel5.SetGiftId(1129);
                        }
                    }
                }
            }
            else
            {
                Singleton<MotorSystem>.GetInstance().OpenMotor(this.m_allMotorId[this.m_motorIndex]);
                this.SetMotorInfo();
            }
        }
    }

    private void GotoShop()
    {
        ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", -3f);
    }

    private void OnSelectClick()
    {
        AudioManager.Instance.Play(0x8d);
        // The Try button also lands here, so a VIP trial boat becomes the used boat without being
        // owned. SetMotorInfo then shows Select for it.
        Singleton<PlayerInfoSystem>.GetInstance().UsingMotor = this.m_allMotorId[this.m_motorIndex];
        this.SetMotorInfo();
        if (this.m_motorCallBack != null)
        {
            this.m_motorCallBack();
        }
    }

    private void OnShopClick()
    {
        AudioManager.Instance.Play(0x89);
        ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel", -4f);
    }

    private void OnTouchEnd()
    {
        // A release right of the press scrolls left and anything else scrolls right, including a
        // tap with no movement.
        if (Stage.inst.touchPosition.x > this.m_touchPoint.x)
        {
            this.OnLeftClick();
        }
        else
        {
            this.OnRightClick();
        }
    }

    private void OnTouchBegin()
    {
        this.m_touchPoint = Stage.inst.touchPosition;
    }

    private void OnLeftClick()
    {
        AudioManager.Instance.Play(140);
        this.m_people.m_list_model.scrollPane.ScrollLeft(2.2f, true);
    }

    private void OnRightClick()
    {
        AudioManager.Instance.Play(140);
        this.m_people.m_list_model.scrollPane.ScrollRight(2.2f, true);
    }

    protected override void ExtendInit()
    {
        // Registers ItemMotorAbilityExt as the class for Motor_parts. Without it, the as-cast in
        // AddMotorSkill would give null.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Main", "Motor_parts"), typeof(ItemMotorAbilityExt));
    }

    private void SetBtnState(ChooseState state)
    {
        // Each state maps to a page of m_People_09's m_c1 controller. Open also fills the price
        // and the currency icon from the boat's unlock data.
        switch (state)
        {
            case ChooseState.LOCK:
                this.m_people.m_People_09.m_c1.selectedIndex = 2;
                break;

            case ChooseState.SELECT:
                this.m_people.m_People_09.m_c1.selectedIndex = 1;
                break;

            case ChooseState.UNSELECT:
                this.m_people.m_People_09.m_c1.selectedIndex = 0;
                break;

            case ChooseState.Open:
                {
                    this.m_people.m_People_09.m_c1.selectedIndex = 3;
                    motorboat motorInfo = Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[this.m_motorIndex]);
                    this.m_people.m_People_09.m_main_button_04.m_People_Choice_02_05.text = motorInfo.unlock_count.ToString();
                    this.m_people.m_People_09.m_main_button_04.m_People_Choice_02_06.url = SystemTools.GetMoneyIcon(SystemTools.GetMoneyType(motorInfo.unlock_res));
                    break;
                }
            case ChooseState.TRY:
                this.m_people.m_People_09.m_c1.selectedIndex = 6;
                break;
        }
    }

    public void AddMotorSkill()
    {
        // Old skill items are disposed and the list cleared, so m_allSkillItem matches the new
        // children. One item per entry in m_allSkill is created and bound at once.
        GObject[] children = this.m_people.m_People_11.GetChildren();
        for (int i = 0; i < children.Length; i++)
        {
            children[i].Dispose();
        }
        this.m_allSkillItem.Clear();
        for (int j = 0; j < this.m_allSkill.Count; j++)
        {
            ItemMotorAbilityExt ext = UIPackage.CreateObject("Main", "Motor_parts") as ItemMotorAbilityExt;
            MotorData motorData = Singleton<MotorSystem>.GetInstance().GetMotorData(this.m_allMotorId[this.m_motorIndex]);
            ext.SetItemInfo(this, this.m_allMotorId[this.m_motorIndex], this.m_allSkillId[j], this.m_allSkill[j], motorData, Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[this.m_motorIndex]));
            this.m_people.m_People_11.AddChild(ext);
            this.m_allSkillItem.Add(ext);
            ext.BindEvent();
        }
    }

    public void AddLevelUpEff()
    {
        GameObject go = SystemTools.GetEffectObject("effect_lvup");
        GoWrapper wrapper = new GoWrapper(go);
        this.m_people.m_graph_levelUpEff.SetNativeObject(wrapper);
        // Handlers are bound again one second later through a call by method name.
        Invoke("BindEvent", 1f);
    }

    public void RefreshMotorAbility()
    {
        // Updates the existing items in place and assumes child i was built from m_allSkill[i];
        // more children than m_allSkillId entries would overrun it.
        GObject[] children = this.m_people.m_People_11.GetChildren();
        for (int i = 0; i < children.Length; i++)
        {
            MotorData motorData = Singleton<MotorSystem>.GetInstance().GetMotorData(this.m_allMotorId[this.m_motorIndex]);
            (children[i] as ItemMotorAbilityExt).SetItemInfo(this, this.m_allMotorId[this.m_motorIndex], this.m_allSkillId[i], this.m_allSkill[i], motorData, Singleton<MotorSystem>.GetInstance().GetMotorInfo(this.m_allMotorId[this.m_motorIndex]));
        }
    }
}
