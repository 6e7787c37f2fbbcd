/*
 * Runs the game's main menu screen as a FairyGUI panel. ViewInit builds the view, loads the role
 * and motor models into RenderImage slots, starts the per-second ShowBoxTime refresh and kicks off
 * either the logo or the tutorial flow. Click handlers are bound only after the "in" transition
 * ends. Every navigation handler removes them, mutes the role and plays the "out" transition
 * before opening a sub-panel. That sub-panel's close callbacks, mostly ShowButton, replay the "in"
 * transition and bind the handlers again. The page index, the local clock m_nowtime and the shared
 * TeachPanel carry state between these steps, and the tutorial advances by passing each step's
 * method as the next panel's callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Cover;
using UnityEngine;

public class NewMainPanel : BasePanelManager
{
    /// <summary>
    /// Typed view, cast from m_mainView.ui in ViewInit. Every other method reads it, so none of
    /// them can run before ViewInit.
    /// </summary>
    private UI_Main_new m_main;
    /// <summary>
    /// Hosts the current role model. It is created in ViewInit over m_graph_role and disposed in
    /// ClosePanel.
    /// </summary>
    private RenderImage m_renderRole;
    /// <summary>
    /// Hosts the current motor model over m_graph_motor, with the same lifetime as m_renderRole.
    /// </summary>
    private RenderImage m_renderMotor;

    /// <summary>
    /// Current page of m_list_map, starting at 1 to match AddSelection(1) in ViewInit. OnLeftClick
    /// stops at 0 and OnRightClick scrolls only while below 1, so the shown handlers keep it at 0
    /// or 1.
    /// </summary>
    private int m_pageIndex = 1;
    /// <summary>
    /// Tutorial panel shared by the teach steps. A step reuses it when set; some steps clear it
    /// first so they always create a fresh one.
    /// </summary>
    private TeachPanel m_teachPanel;
    /// <summary>
    /// Seconds shown in the box countdown text, recomputed on each ShowBoxTime tick.
    /// </summary>
    private int m_time = 0;
    /// <summary>
    /// Tick counter for the shop button animation, which plays every 13th tick.
    /// </summary>
    private int m_shopBtnEff = 0;
    /// <summary>
    /// Tick counter for the box button animation, which plays every 5th tick while the box is shown
    /// as ready.
    /// </summary>
    private int m_boxBtnEff = 0;
    /// <summary>
    /// Role GameObject loaded by ShowRoleModel. CloseRoleSound and OpenRoleSound dereference it, so
    /// a role model must have been loaded before either is called.
    /// </summary>
    private GameObject using_Role;
    /// <summary>
    /// Gift chosen by ShowGift, then read by ShowGiftIcon for its countdown and by OnGiftClick for
    /// the gift panel.
    /// </summary>
    private GiftData m_randomGift;
    /// <summary>
    /// Map page items created by AddMapItem. BindEvent and RemoveEvent forward to each one.
    /// </summary>
    List<ItemMapExt> m_allMapItem = new List<ItemMapExt>();
    /// <summary>
    /// Local clock, seeded from GameTimeSystem in ViewInit and advanced by one on every ShowBoxTime
    /// tick, which InvokeRepeating runs once a second. ShowGift compares gift start and expiry
    /// times against it.
    /// </summary>
    private long m_nowtime;
    private bool m_isJump = false;
    /// <summary>
    /// Touch-down position, saved by OnConBegin and compared by OnConEnd to detect a horizontal
    /// swipe.
    /// </summary>
    private Vector2 m_touchPos = Vector2.zero;
    /// <summary>
    /// Holds the open TaskPanel's close method, assigned in OnTaskClick. IntroduceFishPool invokes
    /// it, so that tutorial step depends on OnTaskClick having run first, which the MissionTeach
    /// step arranges.
    /// </summary>
    public SystemTools.VoidCallBack m_missionCloseCall;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Cover", "Cover", "Main_new");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Escape opens the settings panel only when this panel's z-order equals the order
        // GameUIPanelController reports. Any other current order makes the key do nothing here.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (m_zorder == SingletonRenvilin<GameUIPanelController>.Instance.GetOrder())
            {
                SetPanel setPanel = BasePanelManager.CreatePanel<SetPanel>("SetPanel", 0);
            }
        }
    }

    /// <summary>
    /// The order of steps matters. The RenderImages are created before the models are loaded,
    /// ShowRoleModel runs before OpenRoleSound touches using_Role, and the handlers are bound only
    /// through the "in" transition's completion callback.
    /// </summary>
    protected override void ViewInit()
    {
        // When the SetSystem Draw flag is off, the global quality is forced to the speed setting.
        if (!Singleton<SetSystem>.GetInstance().Draw)
        {
            Global.Instance.getGameQuality = GameQuality.GameQuality_Speed;
        }
        AudioManager.Instance.PlayBG((int)AudioKey.MainPanelBG, 1, true);
        // Seeds the local clock that ShowBoxTime advances by one per tick.
        m_nowtime = GameTimeSystem.GetInstance().GetTime();
        m_main = (UI_Main_new)m_mainView.ui;

        // Registers ClosePanel with PanelManager, which releases the item listeners and disposes
        // both RenderImages.
        Singleton<PanelManager>.Instance.AddCloseCallBack(ClosePanel);
        // Remaining trial time is the stored end time minus now, in GetTime units. For example, an
        // end of 1000 and a now of 940 gives 60, so TryGift4Panel opens with 60. Zero or less
        // opens nothing.
        int time = (int)(Singleton<PlayerInfoSystem>.GetInstance().GetDisTalvenorTime() - GameTimeSystem.GetInstance().GetTime());
        if (time > 0)
        {
            TryGift4Panel tryGift = BasePanelManager.CreatePanel<TryGift4Panel>("TryGift4Panel", 0);
            tryGift.SetTime(time);
        }
        // These two subscriptions are undone in ClosePanel.
        Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(UpdataDiamondCount);
        m_main.m_Main_20.m_Main_Title_03.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_main.m_Main_20.m_Main_Title_05.text = SystemTools.GetScore().ToString();

        PlayLeftAni();
        PlayRightAni();
        m_renderRole = new RenderImage(m_main.m_graph_role);
        m_renderMotor = new RenderImage(m_main.m_graph_motor);
        ShowRoleModel();
        ShowMotorModel();
        AddMapItem();
        ShowEffect();
        // Selects the second list item, matching m_pageIndex = 1 on the next line.
        m_main.m_list_map.AddSelection(1, true);
        m_pageIndex = 1;
        m_main.m_t0.Play();
        m_main.m_t1.Play();

        // BindEvent is the completion callback, so clicks during the opening animation reach no
        // handler.
        m_main.m_in.Play(BindEvent);
        // Starts the refresh immediately and repeats it every second. The method is named by
        // string, so renaming ShowBoxTime silently stops the refresh.
        base.InvokeRepeating("ShowBoxTime", 0, 1f);
        OpenRoleSound();
        // On the first entry the logo has not been shown yet. The role is muted and LogoPanel is
        // given OpenRoleSound and ShowTeach as callbacks. Otherwise the tutorial check runs right
        // away.
        if (!Singleton<PanelManager>.Instance.LogoIsShow)
        {
            CloseRoleSound();
            LogoPanel panel = BasePanelManager.CreatePanel<LogoPanel>("LogoPanel", 0);
            panel.SetCallBack(OpenRoleSound);
            panel.SetCallBack(ShowTeach);
        }
        else
        {
            ShowTeach();
        }
        // When UpPrompt is off, the title prompt's c1 controller switches to index 1; when it is
        // on, the prompt animation plays instead.
        if (!Singleton<PanelManager>.Instance.UpPrompt)
        {
            m_main.m_Main_20.m_Main_Title_02.m_c1.selectedIndex = 1;
        }
        else
        {
            m_main.m_Main_20.m_Main_Title_02.m_prompt.m_t0.Play();
        }
        // Clicking a map item no longer scrolls the list to it, so paging happens only through
        // OnLeftClick, OnRightClick and swipes.
        m_main.m_list_map.scrollItemToViewOnClick = false;
        SetMissionBtn();
        SetFishButton();
        ShowBtnRecharge();
        // Started by name. See ShowMissionPrompt for its every-third-entry rule.
        StartCoroutine("ShowMissionPrompt");

        // When PanelManager's GoToMap flag is set, this may immediately play the "out" transition
        // toward the map panel.
        JumpToMap();

        PlayerInfo();
        // The fish pool entry stays hidden until the fish tutorial is done or the player owns a
        // fish.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_fish)
        {

            if (!Singleton<FishSystem>.GetInstance().GetHaveFish())
            {
                m_main.m_shuizuguan.visible = false;

            }
              
        }
        // The box button stays hidden until the box tutorial is done or a mission box exists.
        if(!Singleton<TeachSystem>.GetInstance().GetData().m_box)
        {
            if (Singleton<BoxSystem>.GetInstance().GetMissionBox() == 0)
            {
                m_main.m_Main_05.visible = false;
            }
        }

        // The flag is cleared at once so the pool panel reopens only on the first return from the
        // pool.
        if (Singleton<PanelManager>.Instance.BackFromPool)
        {
            Singleton<PanelManager>.Instance.BackFromPool = false;
            NewPoolPanel poolPanel = BasePanelManager.CreatePanel<NewPoolPanel>("NewPoolPanel", 0);
            poolPanel.SetAni(AniType.three);
            ShowTeach();
        }
        SetGoBtn();
        m_main.m_n100.visible = false;

        SDKMannger.CheakUpPayOrderId();
        ShowAdvBtn();
    }

    /// <summary>
    /// AdvNum counts rewards already claimed, so the next reward sits under key AdvNum + 1. For
    /// example, with 3 entries and AdvNum 3 the button hides. With AdvNum 1 it shows entry 2, using
    /// the diamond icon when that entry's prompt_id is "101" and the gold icon otherwise, and
    /// prompt_num as the amount text. If the key is missing while AdvNum is still below the count,
    /// the visibility is left unchanged.
    /// </summary>
    private void ShowAdvBtn()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            if (Singleton<SwimTaskSystem>.GetInstance().AdvNum >= ReadXml.Instance.m_allAdvGift.Count)
            {
                m_main.m_free_zuan.visible = false;
            }
            else {
                if (ReadXml.Instance.m_allAdvGift.ContainsKey(Singleton<SwimTaskSystem>.GetInstance().AdvNum + 1))
                {
                    m_main.m_free_zuan.visible = true;
                    if (ReadXml.Instance.m_allAdvGift[Singleton<SwimTaskSystem>.GetInstance().AdvNum + 1].prompt_id == "101")
                    {
                        m_main.m_free_zuan.m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_zuan");
                    }
                    else
                    {
                        m_main.m_free_zuan.m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_jinbi");
                    }
                    int num = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
                    m_main.m_free_zuan.m_font_num.text = ReadXml.Instance.m_allAdvGift[num + 1].prompt_num;
                }
            }
        }
        else {
            m_main.m_free_zuan.visible = false;
        }
    }

    /// <summary>
    /// Counts entries into the main screen. On entries 3, 6, 9 and so on, c2 switches to 1 and the
    /// button animation plays. After 10 seconds c2 returns to 0 whatever the count was.
    /// </summary>
    IEnumerator ShowMissionPrompt()
    {
        Singleton<PanelManager>.Instance.EnterMainNum++;
        if (Singleton<PanelManager>.Instance.EnterMainNum % 3 == 0)
        {
            m_main.m_c2.selectedIndex = 1;
            m_main.m_yc_cover_button_07.m_t0.Play();
        }
        yield return new WaitForSeconds(10);
        m_main.m_c2.selectedIndex = 0;
    }

    /// <summary>
    /// PlayTime 8 picks the Talvenor look (index 2), 10 picks Angle (index 3), and any other value
    /// picks Normal (index 0). StartGame checks the same two values to set trial role and motor
    /// ids.
    /// </summary>
    private void SetGoBtn()
    {
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == 8)
        {
            SetGoBtn(GoBtnType.Talvenor);
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == 10)
        {
            SetGoBtn(GoBtnType.Angle);
        }
        else
        {
            SetGoBtn(GoBtnType.Normal);
        }
    }
    private void SetGoBtn(GoBtnType type)
    {

        // Index 1 of this controller is not set here; SetBtnState(false) uses it for the
        // locked-map state.
        switch (type)
        {
            case GoBtnType.Normal:
                m_main.m_Main_10.m_c1.selectedIndex = 0;
                break;
            case GoBtnType.Angle:
                m_main.m_Main_10.m_c1.selectedIndex = 3;
                break;
            case GoBtnType.Talvenor:
                m_main.m_Main_10.m_c1.selectedIndex = 2;
                break;
        }
    }

    /// <summary>
    /// Passes itself as the completion callback, so the left arrow animation loops for as long as
    /// the panel exists.
    /// </summary>
    private void PlayLeftAni()
    {
        m_main.m_Main_11.m_t1.Play(PlayLeftAni);
    }

    /// <summary>
    /// Loops the right arrow animation the same way PlayLeftAni does.
    /// </summary>
    private void PlayRightAni()
    {
        m_main.m_Main_12.m_t0.Play(PlayRightAni);
    }
    /// <summary>
    /// Fills the player name, the score and the current dan icon, which is taken from the Z_phb
    /// package loaded in ExtendInit.
    /// </summary>
    private void PlayerInfo()
    {
        m_main.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        m_main.m_Main_Title_05.text = SystemTools.GetScore().ToString();
        m_main.m_zzq_01.url = UIPackage.GetItemURL("Z_phb", Singleton<DanSystem>.GetInstance().GetNowDan().icon_name);
    }

    /// <summary>
    /// 返回弹出钻石礼包，之前弹过了就不弹了
    /// </summary>
    private void ShowOneMoney()
    {
        // One offer per return from a game: GameReturn is cleared before anything else, and offers
        // stop once the shop counter reaches 4.
        if (Singleton<PanelManager>.Instance.GameReturn && Singleton<ShopGiftSystem>.GetInstance().Count < 4)
        {
            Singleton<PanelManager>.Instance.GameReturn = false;
            // Random.Range with ints excludes the upper bound, so random is 0 or 1, giving an even
            // choice between ids 1116 and 1117.
            int random = UnityEngine.Random.Range(0, 2);
            int id = random == 0 ? 1116 : 1117;

            gift gift = ReadXml.Instance.m_allGift[id];
            if (gift == null)
            {
                return;
            }
            // A box state of 0 from the SDK cancels the offer without raising the counter, but
            // GameReturn has already been cleared.
            int boxState = SDKMannger.Instance.getBoxState(gift.cdrp);
            if (boxState == 0)
            {
                return;
            }
            Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", 0);
            panel.SetGiftId(id);
            Singleton<ShopGiftSystem>.GetInstance().Count++;
        }
    }

    /// <summary>
    /// Binds the handlers and refreshes the arrows in one step.
    /// </summary>
    private void CanChangeMap()
    {
        BindEvent();
        ShowArrow();
    }

    private void JumpToMap()
    {
        if (Singleton<PanelManager>.Instance.GoToMap)
        {
            GotoMapPanel();
        }
    }

    private void GotoMapPanel()
    {
        // Leaves for the map only when the level system's map-lock check for map 1 passes. The
        // panel opens from the "out" transition's callback after the handlers are removed.
        if (Singleton<LevelSystem>.GetInstance().GetMapLock(1))
        {
            CloseRoleSound();
            RemoveEvent();
            m_main.m_out.Play(GoToMap);
        }
    }

    private void ShowSevenPanel()
    {
        // Shown only while online, on the first game, with activity data present. Clearing
        // IsFirstGame makes it a one-time popup.
        if (Global.Instance.GetIsNet && Global.Instance.IsFirstGame && Global.Instance.getAcivityEventData != null)
        {
            CloseRoleSound();
            // The close callbacks restore the role sound and reload the motor model.
            HuoDongPanel panel = BasePanelManager.CreatePanel<HuoDongPanel>("HuoDongPanel", 0); panel.SetCloseCallBack(OpenRoleSound);
            panel.SetCloseCallBack(ShowMotorModel);
            CloseRoleSound();
            Global.Instance.IsFirstGame = false;
        }

    }

    /// <summary>
    /// After the first game, the flow goes through the rank panel, whose teach callback leads into
    /// MissionTeach. Before it, FirstTeach starts the first-game tutorial.
    /// </summary>
    private void ShowTeach()
    {
        TeachData data = Singleton<TeachSystem>.Instance.GetData();
        if (data.m_firstGame)
        {
            GoToRankFace();
        }
        else
        {
            FirstTeach();
        }
    }

    private void SetMissionBtn()
    {
        // The task prompt animates only while the current ground task is finished but not every
        // ground task is.
        if (Tools.IsOverCurrentGroundTask())
        {
            //需要播放效果
            if (Tools.IsOverAllGraoundTask())
            {
                m_main.m_Task_Button_new.m_prompt.m_t0.Stop();
                m_main.m_Task_Button_new.m_prompt.visible = false;
            }
            else
            {
                m_main.m_Task_Button_new.m_prompt.m_t0.Play();
                m_main.m_Task_Button_new.m_prompt.visible = true;
            }
        }
        else
        {
            m_main.m_Task_Button_new.m_prompt.m_t0.Stop();
            m_main.m_Task_Button_new.m_prompt.visible = false;
        }
    }
    private void SetFishButton()
    {
        // GetNewFish is cleared in GoToFishPool, so this highlight lasts until the fish pool is
        // opened.
        if (Singleton<PanelManager>.GetInstance().GetNewFish)
        {
            m_main.m_shuizuguan.m_prompt.m_t0.Play();
            m_main.m_shuizuguan.m_c1.selectedIndex = 1;
        }
        else
        {
            m_main.m_shuizuguan.m_prompt.m_t0.Stop();
            m_main.m_shuizuguan.m_c1.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 显示任务和船的提示
    /// </summary>
    private void ShowPrompt()
    {

        // Runs on every ShowBoxTime tick, so the role and motor hints follow the systems' current
        // ShowSign state within a second.
        bool role = Singleton<RoleSystem>.GetInstance().ShowSign();
        if (role)
        {
            m_main.m_role_prompt.visible = true;
            m_main.m_role_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_role_prompt.visible = false;
        }
        bool motor = Singleton<MotorSystem>.GetInstance().ShowSign();
        if (motor)
        {
            m_main.m_motor_prompt.visible = true;
            m_main.m_motor_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_motor_prompt.visible = false;
        }
    }

    public void CloseRoleSound()
    {
        // Throws if using_Role was never loaded or has no RoleAction child, so it needs a
        // successful ShowRoleModel first.
        using_Role.GetComponentInChildren<RoleAction>().SoundSwitch = false;
    }

    public void OpenRoleSound()
    {
        using_Role.GetComponentInChildren<RoleAction>().SoundSwitch = true;
    }
    /// <summary>
    /// Called after each "in" transition and from a one-second Invoke after paging. RemoveEvent
    /// undoes these button bindings before any transition out.
    /// </summary>
    private void BindEvent()
    {
        m_main.m_Main_03.m_btn_plus2.onClick.Add(OnPlusDiamondClick);
        m_main.m_Main_05.onClick.Add(OnBoxClick);
        m_main.m_Main_09.onClick.Add(OnShopClick);

        m_main.m_Main_10.onClick.Add(OnGoClick);
        m_main.m_Main_10.m_G0_1.onClick.Add(OnFishClick);

        m_main.m_Main_11.onClick.Add(OnLeftClick);
        m_main.m_Main_12.onClick.Add(OnRightClick);
        m_main.m_Task_Button_new.onClick.Add(OnTaskClick);

        m_main.m_Main_19.onClick.Add(OnSetClick);
        m_main.m_Main_20.onClick.Add(OnRankClick);
        m_main.m_graph_touchRole.onClick.Add(OnTouchRoleClick);
        m_main.m_graph_touchMotor.onClick.Add(OnTouchMotorClick);
        m_main.m_shuizuguan.onClick.Add(OnFishPoolClick);
        m_main.m_Main_10_1.onClick.Add(OnHelpClick);
        m_main.m_sign.onClick.Add(OnSignClick);
        m_main.m_btn_recharge.onClick.Add(OnRechargeClick);
        m_main.m_m_Info.onClick.Add(OnInfoClick);

        m_main.m_n98.onClick.Add(OnPWClick);
        m_main.onTouchBegin.Add(OnConBegin);
        m_main.onTouchEnd.Add(OnConEnd);
        m_main.m_n100.onClick.Add(OnFishClick);
        m_main.m_yc_cover_button_07.onClick.Add(OnTaskClick);

        // Each map item binds its own handlers, so items rebuilt by AddMapItem take part as well.
        for (int i = 0; i < m_allMapItem.Count; i++)
        {
            m_allMapItem[i].BindEvent();
        }

        m_main.m_free_zuan.onClick.Add(OnAdvClick);
    }

    private void OnAdvClick()
    {
        // Rechecked at click time because the SDK's video setting can differ from when the button
        // was last shown.
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
        }
    }
    private void AdvFaild()
    {
        PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0);
        // Chooses the failure text: one message when video ads are enabled but none played, and
        // another when they are not.
        if (SDKMannger.IsOpnVideoAD)
        {
            panel.SetPrompt(SDKMannger.NoVideoDes);
        }
        else
        {
            panel.SetPrompt(SDKMannger.NoRewardDes);
        }
    }

    private void AdvSuccess()
    {
        UMengMannger.Instance.logADFreeGoldDiamond();

        // AdvNum is read before the increment, so advNum + 1 is the reward being paid out now.
        int advNum = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
        if (ReadXml.Instance.m_allAdvGift.ContainsKey(advNum + 1))
        {
            Singleton<SwimTaskSystem>.GetInstance().AdvNum++;

            List<itemInfo> list = new List<itemInfo>();
            // The two comma lists are paired by position. For example, ids "1,2" with amounts
            // "100,5" add 100 of item 1 and 5 of item 2. The amounts list needs at least as many
            // entries as the ids list.
            string[] s1 = ReadXml.Instance.m_allAdvGift[advNum + 1].prompt_id.Split(',');
            string[] s2 = ReadXml.Instance.m_allAdvGift[advNum + 1].prompt_num.Split(',');

            for (int i = 0; i < s1.Length; i++)
            {
                itemInfo temp = new itemInfo(s1[i], s2[i]);
                list.Add(temp);
                Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(s1[i]), int.Parse(s2[i]));
            }

            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", 0);
            panel.SetProp(list);
        }

        // Refreshes the button so it shows the next reward or hides once all of them are claimed.
        ShowAdvBtn();
         
    }

    private void OnPWClick()
    {
        NewRankPanel newPanel = BasePanelManager.CreatePanel<NewRankPanel>("NewRankPanel", 0);
        // SetGoBtn runs when the rank panel closes, so the start button look follows any change in
        // PlayTime.
        newPanel.SetCloseCall(SetGoBtn);
    }

    private void OnConBegin()
    {
        m_touchPos = Stage.inst.touchPosition;
    }

    private void OnConEnd()
    {
        // A swipe needs more than 50 screen units of horizontal travel. For example, a start x of
        // 200 and an end of 260 moves right and pages left; an end of 140 pages right; an end
        // between 150 and 250 does nothing.
        float touchPos2 = Stage.inst.touchPosition.x;
        if (m_touchPos.x + 50 < touchPos2)
        {
            OnLeftClick();
        }
        else if (m_touchPos.x - 50 > touchPos2)
        {
            OnRightClick();
        }
    }

    /// <summary>
    /// Undoes the button bindings made in BindEvent so no handler fires during the "out" transition
    /// or while a sub-panel is open.
    /// </summary>
    private void RemoveEvent()
    {
        m_main.m_Main_03.m_btn_plus2.onClick.Remove(OnPlusDiamondClick);
        m_main.m_Main_05.onClick.Remove(OnBoxClick);
        m_main.m_Main_09.onClick.Remove(OnShopClick);

        m_main.m_Main_10.onClick.Remove(OnGoClick);
        m_main.m_Main_10.m_G0_1.onClick.Remove(OnFishClick);

        m_main.m_Main_11.onClick.Remove(OnLeftClick);
        m_main.m_Main_12.onClick.Remove(OnRightClick);
        m_main.m_Task_Button_new.onClick.Remove(OnTaskClick);

        m_main.m_Main_19.onClick.Remove(OnSetClick);
        m_main.m_Main_20.onClick.Remove(OnRankClick);
        m_main.m_graph_touchRole.onClick.Remove(OnTouchRoleClick);
        m_main.m_graph_touchMotor.onClick.Remove(OnTouchMotorClick);
        m_main.m_shuizuguan.onClick.Remove(OnFishPoolClick);
        m_main.m_sign.onClick.Remove(OnSignClick);
        m_main.m_btn_recharge.onClick.Remove(OnRechargeClick);

        m_main.m_Main_10_1.onClick.Remove(OnHelpClick);
        m_main.m_m_Info.onClick.Remove(OnInfoClick);

        m_main.m_n98.onClick.Remove(OnPWClick);
        m_main.m_n100.onClick.Remove(OnFishClick);
        m_main.m_yc_cover_button_07.onClick.Remove(OnTaskClick);

        for (int i = 0; i < m_allMapItem.Count; i++)
        {
            m_allMapItem[i].RemoveEvent();
        }

        m_main.m_free_zuan.onClick.Remove(OnAdvClick);
    }

    /// <summary>
    /// 显示特效
    /// </summary>
    private void ShowEffect()
    {
        // Each particle effect GameObject is wrapped in a GoWrapper so it can sit inside a
        // FairyGUI graph placeholder.
        GameObject effect1 = SystemTools.GetEffectObject("effect_lang1");
        GoWrapper ew1 = new GoWrapper(effect1);
        m_main.m_graph_motorEff.SetNativeObject(ew1);

        GameObject effect2 = SystemTools.GetEffectObject("effect_lang");
        GoWrapper ew2 = new GoWrapper(effect2);
        m_main.m_graph_water.SetNativeObject(ew2);

        GameObject effect3 = SystemTools.GetEffectObject("effect_lang2");
        GoWrapper ew3 = new GoWrapper(effect3);
        m_main.m_graph_lang.SetNativeObject(ew3);

        m_main.m_Main_05.m_t1.Play();
        m_main.m_shuizuguan.m_t0.Play();
    }

    private void ShowLight(bool vis)
    {
        m_main.m_Main_05.m_light.visible = vis;
    }

    /// <summary>
    /// 显示左右箭头的条件
    /// </summary>
    private void ShowArrow()
    {
        // The left arrow hides on page 0 and the right arrow hides at page 4 or above. Given the
        // page handlers, only the left rule changes anything in practice.
        if (m_pageIndex == 0)
        {
            m_main.m_Main_11.visible = false;
        }
        else
        {
            m_main.m_Main_11.visible = true;
        }
        if (m_pageIndex >= 4)
        {
            m_main.m_Main_12.visible = false;
        }
        else
        {
            m_main.m_Main_12.visible = true;
        }
    }

    /// <summary>
    /// 显示宝箱倒计时
    /// </summary>
    private void ShowBoxTime()
    {
        // Advances the local clock by one each second, keeping it in step with the gift expiry
        // checks in ShowGift.
        m_nowtime++;
        // A box time of -1 is treated as no countdown running for that box type.
        int tempMissionTime = (int)Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION);
        int tempFreeTime = (int)Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.FREE);
        //宝箱提示
        if (Singleton<BoxSystem>.GetInstance().HaveNotOpenMissionBox())
        {
            m_main.m_Main_05.m_c2.selectedIndex = 1;
            m_main.m_Main_05.m_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_Main_05.m_c2.selectedIndex = 0;
            m_main.m_Main_05.m_prompt.m_t0.Stop();
        }
        // When either box has a countdown, the box button shows the timer state with the light
        // off.
        if ((tempMissionTime != -1) || (tempFreeTime != -1))
        {
            m_main.m_Main_05.m_c1.selectedIndex = 0;
            //关闭宝箱提示
            ShowLight(false);
            m_main.m_Main_05.m_Chest_icon_04.text = SystemTools.GetTimeString(m_time, ":");
            // When both countdowns run, the smaller one is shown. When only one runs, the larger
            // value is the one that is not -1. For example, mission 120 and free -1 gives 120.
            if ((tempMissionTime != -1) && (tempFreeTime != -1))
            {
                m_time = tempMissionTime > tempFreeTime ? tempFreeTime : tempMissionTime;
            }
            else
            {
                m_time = tempMissionTime < tempFreeTime ? tempFreeTime : tempMissionTime;
            }
            //播放任务宝箱效果
            if ((tempMissionTime == -1) && (Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0) && Singleton<BoxSystem>.GetInstance().GetOpeningBox() || (tempFreeTime == -1))
            {
                m_main.m_Main_05.m_c1.selectedIndex = 1;
                ShowLight(true);
                m_boxBtnEff++;
                // Plays the shake animation every fifth ready tick, then resets the counter to
                // keep it small.
                if (m_boxBtnEff % 5 == 0)
                {
                    m_boxBtnEff = 0;
                    m_main.m_Main_05.m_t0.Play();
                }
            }
        }
        else
        {
            m_main.m_Main_05.m_c1.selectedIndex = 1;
            ShowLight(true);
            m_boxBtnEff++;
            if (m_boxBtnEff % 5 == 0)
            {
                m_boxBtnEff = 0;
                m_main.m_Main_05.m_t0.Play();
            }
        }

        m_shopBtnEff++;
        // The shop animation plays once every 13 ticks.
        if (m_shopBtnEff % 13 == 0)
        {
            m_shopBtnEff = 0;
            m_main.m_Main_09.m_t1.Play();
        }
        // When the diamond-box video ad is enabled, this overrides the state set above and forces
        // the ready look and prompt on every tick.
        if (Singleton<VipSystem>.Instance.DiamondBoxAdvOpen && SDKMannger.Instance.getIsOpenViodeAD())
        {
            ShowLight(true);
            m_main.m_Main_05.m_c1.selectedIndex = 1;
            m_main.m_Main_05.m_c2.selectedIndex = 1;
            m_main.m_Main_05.m_t1.Play();
            m_main.m_Main_05.m_prompt.m_t0.Play();
        }

        ShowPrompt();
        ShowGift();
        ShowFishPrompt();
        
        Singleton<VipSystem>.Instance.RefreshVipInfo();
    }

    private void ShowGift()
    {
        // With no gifts at all, the icon is hidden and the loop does nothing.
        int num = Singleton<ShopSystem>.GetInstance().GetGiftData().m_allGift.Count;
        if (num == 0)
        {
            HideGiftIcon();
        }
        for (int i = 0; i < num; i++)
        {
            GiftData gift = Singleton<ShopSystem>.GetInstance().GetGiftData().m_allGift[i];
            // goods_endtime is a ';' list of time slots. Slot 1 covers hours 11 to 13 and slot 2
            // covers hours 18 to 20, both including the start and excluding the end. A gift shows
            // when any of its slots contains the current hour.
            string[] time = gift.m_gift.goods_endtime.Split(';');
            bool show = false;
            float hour = GameTimeSystem.GetInstance().GetHour();

            for (int j = 0; j < time.Length; j++)
            {
                if (int.Parse(time[j]) == 1 && hour >= 11 && hour < 13)
                {
                    show = true;
                }
                if (int.Parse(time[j]) == 2 && hour >= 18 && hour < 20)
                {
                    show = true;
                }
            }

            if (show)//时间满足条  1
            {
                // The first time a gift enters its slot, its start time is stamped with the local
                // clock and saved. It then becomes m_randomGift, and the method returns so that
                // later gifts are not checked.
                if (!gift.m_show)//第一次出现
                {
                    gift.m_show = true;
                    gift.m_startTime = m_nowtime;
                    Singleton<ShopSystem>.GetInstance().SaveGiftInfo();
                    m_randomGift = gift;
                    ShowGiftIcon();
                    return;
                }
                else if (gift.m_startTime + gift.m_existTime >= m_nowtime)//2
                {
                    if (!gift.m_buy)
                    {
                        m_randomGift = gift;
                        ShowGiftIcon();
                        return;
                    }
                    else
                    {
                        HideGiftIcon();
                    }
                }
                else
                {
                    HideGiftIcon();
                }
            }
            else
            {
                HideGiftIcon();
            }
        }
    }

    private void ShowGiftIcon()
    {
        // Runs on every tick that shows a gift, re-adding the click handler; HideGiftIcon removes
        // it.
        m_main.m_btn_random.onClick.Add(OnGiftClick);
        m_main.m_btn_random.visible = true;
        // The remaining time is existTime minus the time elapsed since the start. For example,
        // 3600 - (4000 - 1000) = 600, formatted with ':' separators.
        int time = m_randomGift.m_existTime - (int)(m_nowtime - m_randomGift.m_startTime);
        m_main.m_btn_random.m_font_time.text = SystemTools.GetTimeString(time, ":");
    }

    private void HideGiftIcon()
    {
        m_main.m_btn_random.onClick.Remove(OnGiftClick);
        m_main.m_btn_random.visible = false;
    }

    private void OnGiftClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_1);
        Debug.Log("have gift  ");
        CloseRoleSound();
        RandomGiftPanel panel = BasePanelManager.CreatePanel<RandomGiftPanel>("RandomGiftPanel", 0);
        panel.SetGiftInfo(m_randomGift);
        panel.SetCloseCallBack(OpenRoleSound);
    }

    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Box");
        UIPackage.AddPackage("fairyGui/Z_phb");
        UIPackage.AddPackage("fairyGui/Z_Jiaoxue");
        UIPackage.AddPackage("fairyGui/Main");
        // Registers ItemMapExt as the class for the Cover/Map component. This must happen before
        // AddMapItem, or its "as ItemMapExt" cast gives null.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "Map"), typeof(ItemMapExt));
    }

    /// <summary>
    /// Rebuilds the map list from scratch, so it can be rerun from panel close callbacks after the
    /// role or fish data changes.
    /// </summary>
    private void AddMapItem()
    {
        // Disposes the old items before clearing the list so they do not remain in m_list_map.
        for (int i = 0; i < m_allMapItem.Count; i++)
        {
            ((GObject)m_allMapItem[i]).Dispose();
        }
        m_allMapItem.Clear();

        // Three pages are created, each one screen wide. Only the first two receive map info via
        // SetItemInfo(0) and SetItemInfo(1).
        for (int i = 0; i < 3; i++)
        {
            ItemMapExt item = UIPackage.CreateObject("Cover", "Map") as ItemMapExt;
            item.width = Screen.width;
            if (i < 2)
            {
                item.SetItemInfo(i);
                switch (i)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                }
            }
            else
            {

            }
            m_main.m_list_map.AddChild(item);
            m_allMapItem.Add(item);

        }
    }

    /// <summary>
    /// Runs through the PanelManager callback registered in ViewInit. It removes both item
    /// listeners and disposes the render images before the base close logic runs.
    /// </summary>
    private void ClosePanel()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(UpdataDiamondCount);
        m_renderMotor.Dispose();
        m_renderRole.Dispose();
        OnClosePanel();
    }

    /// <summary>
    /// 初始化角色模型
    /// </summary>
    protected void ShowRoleModel()
    {
        // When no role info exists for the using-role id, nothing is loaded and using_Role keeps
        // its previous value.
        int id = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
        role r = Singleton<RoleSystem>.GetInstance().GetRoleInfo(id);
        if (r != null)
        {
            using_Role = m_renderRole.LoadRoleModel(r.role_model);
            using_Role.GetComponentInChildren<RoleAction>().m_roleId = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
            // A fixed rotation and camera-space offset place the role model inside m_graph_role.
            m_renderRole.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_renderRole.SetRenderImagePos(new Vector3(-0.22f, -1.43f, 6.57f));
            m_renderRole._model.GetComponentInChildren<RoleAction>().MainPlaySpacial();
        }
    }

    /// <summary>
    /// 初始化船头模型
    /// </summary>
    protected void ShowMotorModel()
    {
        int id = Singleton<PlayerInfoSystem>.GetInstance().UsingMotor;
        motorboat m = Singleton<MotorSystem>.GetInstance().GetMotorInfo(id);
        if (m != null)
        {
            m_renderMotor.LoadMotorModel(m.motorboat_model);
            // A fixed tilt and offset place the motor model inside m_graph_motor. It is reloaded
            // whenever a sub-panel reports a change.
            m_renderMotor.SetRotate(Quaternion.Euler(new Vector3(-6, 115, -26)));
            m_renderMotor.SetRenderImagePos(new Vector3(0.46f, -1.07f, 8.62f));
        }
    }

    private void UpdataGoldCount()
    {
        m_main.m_Main_03.m_currency_05.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
    }

    private void UpdataDiamondCount()
    {
        m_main.m_Main_03.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }

    /// <summary>
    /// The common return path from sub-panels. It refreshes both scores, replays the "in"
    /// transition, rebinds the handlers once it ends and turns the role sound back on.
    /// </summary>
    private void ShowButton()
    {
        m_main.m_Main_20.m_Main_Title_03.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_main.m_Main_20.m_Main_Title_05.text = SystemTools.GetScore().ToString();

        m_main.m_in.Play(BindEvent);

        OpenRoleSound();
    }

    /// <summary>
    /// 加号玩家钻石数量
    /// </summary>
    /// <param name="context"></param>
    private void OnPlusDiamondClick(EventContext context)
    {
        // Shares the navigation pattern used by the other sub-panel buttons: click sound, muted
        // role, removed handlers, then the "out" transition opens the target from its callback.
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToShop);
    }

    private void GoToShop()
    {
        ShopPanel panel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel",0);
        // ShowButton on close replays the "in" transition and rebinds everything RemoveEvent
        // removed.
        panel.SetCloseCallBack(ShowButton);
    }

    /// <summary>
    /// 开宝箱
    /// </summary>
    private void OnBoxClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToBox);
        
    }

    private void GoToBox()
    {
        BoxPanel panel = BasePanelManager.CreatePanel<BoxPanel>("BoxPanel",0);
        panel.SetCloseCallBack(ShowButton);
        // FishTeach runs on close, which lets the tutorial continue from the box step to the fish
        // pool step.
        panel.SetCloseCallBack(FishTeach);
    }

    /// <summary>
    /// 这是商店的
    /// </summary>
    /// <param name="context"></param>
    private void OnShopClick(EventContext context)
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToShop);
    }

    /// <summary>
    /// 开始游戏按键
    /// </summary>
    private void OnGoClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_1);
        
        // Random.Range with ints returns 0 to 9 here.
        int random = UnityEngine.Random.Range(0, 10);
        if (random >= 0)
        {
            StartGame();
        }
        else
        {
            if (!Singleton<PanelManager>.GetInstance().Gift16 && !m_isJump)
            {
                if (Singleton<ShopSystem>.GetInstance().GiftIsBuy(1128))
                {
                    StartGame();
                }
                else
                {
                    NewGiftRRPanel panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0);
                    panel.SetFaceInfo(1128);
                    panel.SetGiveUpCall(StartGame);
                    Singleton<PanelManager>.GetInstance().Gift16 = true;
                }
            }
            else if (!Singleton<PanelManager>.GetInstance().Gift6 && !m_isJump)
            {
                int lastIDIndex = UnityEngine.Random.Range(1124, 1127);
                if (Singleton<ShopSystem>.GetInstance().GiftIsBuy(lastIDIndex))
                {
                    StartGame();
                }
                else
                {
                    NewGiftRRPanel panel = BasePanelManager.CreatePanel<NewGiftRRPanel>("NewGiftRRPanel", 0);
                    panel.SetFaceInfo(lastIDIndex);
                    panel.SetGiveUpCall(StartGame);
                    Singleton<PanelManager>.GetInstance().Gift6 = true;
                }
            }
            else
            {
                StartGame();
            }
            m_isJump = true;
        }
    }

    public void StartGame()
    {
        // Also used as the tutorial's give-up callback through NewGiftRRPanel. PlayTime 8 and 10
        // set special trial role and motor ids before the match search starts.
        Singleton<RoleSystem>.GetInstance().SetUsingNum();
        if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == 8)
        {
            Singleton<PlayerInfoSystem>.Instance.TryRoleId = 701003;
            Singleton<PlayerInfoSystem>.Instance.TryMotorId = 802002;
        }
        else if (Singleton<PlayerInfoSystem>.GetInstance().PlayTime == 10)
        {
            Singleton<PlayerInfoSystem>.Instance.TryRoleId = 702003;
            Singleton<PlayerInfoSystem>.Instance.TryMotorId = 801003;
        }
        BasePanelManager.CreatePanel<FindPlayerPanel>("FindPlayerPanel", 0);
    }

    private void OnFishPoolClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToFishPool);
    }

    private void OnFishClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        CloseRoleSound();
        // The map opens only from page 0. On other pages the click just mutes the role.
        if (m_pageIndex == 0)
        {
            RemoveEvent();
            m_main.m_out.Play(GoToMap);
        }
    }

    private void OnSignClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        // Offline clicks only play the sound, and the handlers stay bound.
        if (Global.Instance.GetIsNet)
        {
            CloseRoleSound();
            RemoveEvent();
            m_main.m_out.Play(GoToSign);
        }
    }

    private void OnRechargeClick()
    {
        // The prompt uses order -5 where the other panels here use 0.
        if (!Global.Instance.GetIsNet)
        {
            PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5);
            panel.SetPrompt("抱歉，您的网络状况不佳，请联网后重启游戏打开活动中心！");
            return;
        }
        AudioManager.Instance.Play((int)AudioKey.AudioKey_1);
        HuoDongPanel panel1 = BasePanelManager.CreatePanel<HuoDongPanel>("HuoDongPanel", 0);
        // The close callbacks refresh this button and reload the motor model.
        panel1.SetCloseCallBack(ShowBtnRecharge);
        panel1.SetCloseCallBack(ShowMotorModel);
    }

    private void OnInfoClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        HelpPanel panel = BasePanelManager.CreatePanel<HelpPanel>("HelpPanel", 0);
    }

    private void ShowBtnRecharge()
    {
        // Whichever recharge state applies, the button ends up visible with its animation, c1
        // index 1 and its prompt playing, because of the lines after the switch.
        switch (Singleton<ShopSystem>.GetInstance().RechargeData)
        {
            case RechargeType.GOTPROP:
                m_main.m_btn_recharge.visible = true;
                break;
            case RechargeType.NORECHARGE:
                m_main.m_btn_recharge.visible = true;
                m_main.m_btn_recharge.m_t0.Play();
                break;

            case RechargeType.RECHARGE:
                m_main.m_btn_recharge.visible = true;
                break;
        }
        m_main.m_btn_recharge.m_t0.Play();
        m_main.m_btn_recharge.m_c1.selectedIndex = 1;
        m_main.m_btn_recharge.m_prompt.m_t0.Play();

    }

    private void GotoFish()
    {
        RemoveEvent();
        CloseRoleSound();
        m_main.m_out.Play(GoToFishPool);
    }

    private void PlayBG()
    {
        AudioManager.Instance.PlayBG((int)AudioKey.MainPanelBG, 1, true);
    }

    private void GoToFishPool()
    {
        // Opening the pool clears the new-fish flag and the highlight that SetFishButton set.
        Singleton<PanelManager>.GetInstance().GetNewFish = false;
        m_main.m_shuizuguan.m_prompt.m_t0.Stop();
        m_main.m_shuizuguan.m_c1.selectedIndex = 0;
        FishPanel panel = BasePanelManager.CreatePanel<FishPanel>("FishPanel", 0);
        // AddMapItem runs on the panel's callback to rebuild the pages, and SetFaceInfo on close
        // refreshes the page state.
        panel.SetCallBack(AddMapItem);
        panel.SetCloseCallBack(ShowButton);
        panel.SetCloseCallBack(PlayBG);
        panel.SetCloseCallBack(SetFaceInfo);
    }

    private void GoToMap()
    {
        MapPanel panel = BasePanelManager.CreatePanel<MapPanel>("MapPanel", 0);
        panel.SetCloseCallBack(ShowButton);
        panel.SetCloseCallBack(PlayBG);
    }

    private void GoToSign()
    {
        HuoDongPanel panel = BasePanelManager.CreatePanel<HuoDongPanel>("HuoDongPanel", 0); panel.SetCloseCallBack(ShowButton);
        panel.SetCloseCallBack(ShowMotorModel);
    }

    /// <summary>
    /// 像左边滚动
    /// </summary>
    private void OnLeftClick()
    {
        if (m_pageIndex == 0)
        {
            return;
        }
        AudioManager.Instance.Play((int)AudioKey.AudioKey_6);
        // Handlers stay removed during the scroll and are rebound after one second through Invoke
        // by name, so a second click cannot page twice mid-scroll.
        RemoveEvent();

        // The scroll amount is one twenty-fourth of the screen width, passed as the ratio
        // argument. For example, a width of 1080 gives 45.
        float speed = 1f / 24f * Screen.width;
        Debug.Log(Screen.width + " " + speed);
        m_pageIndex--;
        m_main.m_list_map.scrollPane.ScrollLeft(speed, true);
        SetFaceInfo();
        ShowArrow();
        base.Invoke("BindEvent", 1);
    }

    /// <summary>
    /// 向右边滚动
    /// </summary>
    private void OnRightClick()
    {
        // From page 1 or beyond, this opens the pool panel and advances PanelManager's fish index
        // instead of scrolling. Only page 0 scrolls right.
        if (m_pageIndex >= 1)
        {
            Singleton<PanelManager>.GetInstance().PlusFishIndex();
            NewPoolPanel poolPanel = BasePanelManager.CreatePanel<NewPoolPanel>("NewPoolPanel", 0);
            poolPanel.SetInfo(true);
        }
        else
        {
            AudioManager.Instance.Play((int)AudioKey.AudioKey_6);
            RemoveEvent();
            float speed = 1f / 24f * Screen.width;
            Debug.Log(Screen.width + " " + speed);
            m_pageIndex++;
            m_main.m_list_map.scrollPane.ScrollRight(speed, true);
            SetFaceInfo();
            ShowArrow();
            base.Invoke("BindEvent", 1);
        }
    }

    /// <summary>
    /// 设置界面信息
    /// </summary>
    private void SetFaceInfo()
    {
        if (m_pageIndex == 0)
        {
            m_main.m_Main_05.visible = false;

            m_main.m_n98.visible = false;
        }
        else
        {
            // The box button comes back off page 0 only once the box tutorial is done.
            if(Singleton<TeachSystem>.GetInstance().GetData().m_box)
            {
                m_main.m_Main_05.visible = true;
            }
            m_main.m_n98.visible = true;
        }
        if (Singleton<LevelSystem>.GetInstance().GetMapLock(m_pageIndex))
        {
            switch (m_pageIndex)
            {
                case 0:
                    SetBtnState(false);
                    SetVisible(true);
                    m_main.m_c1.selectedIndex = 2;
                    CloseRoleSound();
                    break;
                case 1:
                    SetBtnState(false);
                    SetVisible(true);
                    m_main.m_c1.selectedIndex = 0;
                    CloseRoleSound();
                    break;
                default:
                    SetBtnState(true);
                    SetVisible(true);
                    m_main.m_c1.selectedIndex = 0;
                    OpenRoleSound();
                    break;
            }
            if (m_pageIndex == 0)
            {
                SetBtnState(false);
                SetVisible(true);
                m_main.m_c1.selectedIndex = 2;
                CloseRoleSound();
            }
            else
            {
                // SetBtnState(true) sets index 0, replacing any Talvenor or Angle look chosen by
                // SetGoBtn.
                SetBtnState(true);
                SetVisible(true);
                m_main.m_c1.selectedIndex = 0;
                OpenRoleSound();
            }
            m_main.m_n100.visible = false;

            if (m_pageIndex == 0)
            {
                m_main.m_c1.selectedIndex = 2;
                m_main.m_A_renzhe.m_c1.selectedIndex = 0;
                m_main.m_A_renzhe.m_t0.Play();
                m_main.m_n100.visible = true;
                SetVisible(false);
            }

        }
        else
        {
            // A locked page hides the start button and mutes the role with c1 at 1. Page 0 still
            // shows m_n100 with c1 at 2.
            SetVisible(false);
            CloseRoleSound();
            m_main.m_c1.selectedIndex = 1;
            m_main.m_n100.visible = false;
            if (m_pageIndex == 0)
            {
                m_main.m_n100.visible = true;
                m_main.m_c1.selectedIndex = 2;
                m_main.m_A_renzhe.m_t0.Play();
                CloseRoleSound();
            }
        }

    }

    private void SetVisible(bool vis)
    {
        m_main.m_Main_10.visible = vis;
    }

    /// <summary>
    /// 设置下方按钮的显示状态
    /// </summary>
    /// <param name="level"></param>
    private void SetBtnState(bool level)
    {
        // Index 0 is the normal start look and index 1 the locked look. Indices 2 and 3 come only
        // from SetGoBtn.
        m_main.m_Main_10.m_c1.selectedIndex = level ? 0 : 1;
    }

    /// <summary>
    /// 进入任务界面
    /// </summary>
    private void OnTaskClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        TaskPanel panel = BasePanelManager.CreatePanel<TaskPanel>("TaskPanel", 0);
        // SetMissionBtn refreshes the task prompt when the panel closes.
        panel.SetCloseCallBack(SetMissionBtn);
        // Lets IntroduceFishPool close this task panel later in the tutorial.
        m_missionCloseCall = panel.OnCloseClick;
    }

    private void OnHelpClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        HelpPanel panel = BasePanelManager.CreatePanel<HelpPanel>("HelpPanel", 0);
    }

    /// <summary>
    /// 打开设置界面
    /// </summary>
    /// <param name="context"></param>
    private void OnSetClick(EventContext context)
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        SetPanel panel = BasePanelManager.CreatePanel<SetPanel>("SetPanel", 0);
    }

    /// <summary>
    /// 打开排行榜界面
    /// </summary>
    private void OnRankClick()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        if (Global.Instance.GetIsNet)
        {
            // Clears the title prompt the same way ViewInit does when UpPrompt is off.
            m_main.m_Main_20.m_Main_Title_02.m_c1.selectedIndex = 1;
            RankPanel panel = BasePanelManager.CreatePanel<RankPanel>("RankPanel", 0);
        }
        else
        {
            PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5);
            panel.SetPrompt("抱歉，您的网络状况不佳，请联网后重启游戏打开排行榜！");
        }
    }

    private void OnTouchRoleClick(EventContext context)
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        RemoveEvent();
        m_main.m_out.Play(GoToRoleUp);
    }

    private void GoToRoleUp()
    {

        CloseRoleSound();
        PeoplePanel panel = BasePanelManager.CreatePanel<PeoplePanel>("PeoplePanel", 0);
        // ShowRoleModel runs on the panel's callback so a newly chosen role appears. The close
        // callbacks rebuild the map items and restore the buttons and sound.
        panel.SetCallBack(ShowRoleModel);
        panel.SetCloseCallBack(ShowButton);
        panel.SetCloseCallBack(OpenRoleSound);
        panel.SetCloseCallBack(AddMapItem);
        panel.SetAdvBtnCall(ShowAdvBtn);
    }

    private void OnTouchMotorClick(EventContext context)
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_7);
        RemoveEvent();
        m_main.m_out.Play(GoToMotorUp);
    }

    private void GoToMotorUp()
    {
        CloseRoleSound();

        MotorUpPanel panel = BasePanelManager.CreatePanel<MotorUpPanel>("MotorUpPanel", 0);
        // ShowMotorModel runs on the panel's callback to reflect motor changes, and ShowAdvBtn
        // runs through the ad callback.
        panel.SetCallBack(ShowMotorModel);
        panel.SetCloseCallBack(ShowButton);
        panel.SetCloseCallBack(OpenRoleSound);
        panel.SetAdvBtnCall(ShowAdvBtn);
    }

    private void OnLockClick()
    {

    }

    /// <summary>
    /// 第一次游戏教学
    /// </summary>
    private void FirstTeach()
    {
        // First step of the first-game tutorial, using split 1. Its completion callback
        // StartGameTeach shows split 2, whose callback FirstGameTeachLevel starts the teaching
        // level.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_firstGame)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(1), false, null, StartGameTeach);
                m_teachPanel.PlayFirstAni();
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(1), false, null, StartGameTeach);
                m_teachPanel.PlayFirstAni();
            }
        }
    }

    /// <summary>
    /// 绑定点击事件，使用一次后取消绑定
    /// </summary>
    private void StartGameTeach()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_firstGame)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(2), true, FirstGameTeachLevel);
                m_teachPanel.CanClosePanel(true);
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(2), true, FirstGameTeachLevel);
                m_teachPanel.CanClosePanel(true);
            }
        }
    }

    private void FirstGameTeachLevel()
    {
        AudioManager.Instance.Play((int)AudioKey.AudioKey_1);
        Singleton<RoleSystem>.GetInstance().SetUsingNum();
        // Flags the next match as the teaching level before the match search panel opens.
        Global.Instance.getIsGoInTeachLevel = true;
        BasePanelManager.CreatePanel<FindPlayerPanel>("FindPlayerPanel", 0);
    }

    /// <summary>
    /// 引导玩家去完成任务
    /// </summary>
    private void MissionTeach()
    {
        // Runs after the rank panel's teach callback. It applies only when the mission tutorial is
        // unfinished and the rank one is done; otherwise it falls through to BoxTeach.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_mission && Singleton<TeachSystem>.GetInstance().GetData().m_rank)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);
                // Uses split 3 with OnTaskClick and IntroduceMission as callbacks, so the task
                // panel is open and m_missionCloseCall is set before IntroduceMission runs.
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(3), false, OnTaskClick, IntroduceMission);
                m_teachPanel.CanClosePanel(true);
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(3), false, OnTaskClick, IntroduceMission);
                m_teachPanel.CanClosePanel(true);
            }
        }
        else
        {
            BoxTeach();
        }
    }

    private void IntroduceMission()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_mission)
        {
            // Clearing the field first means this step always creates a new TeachPanel.
            m_teachPanel = null;
            if (m_teachPanel == null)
            {
                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);
                // Uses split 4 and hands over to IntroduceFishPool.
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(4), true, IntroduceFishPool);
                m_teachPanel.PlayMission();
                m_teachPanel.CanClosePanel(true);
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(4), true, IntroduceFishPool);
                m_teachPanel.PlayMission();
                m_teachPanel.CanClosePanel(true);
            }
        }

    }
    private void IntroduceFishPool()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_mission)
        {

            m_teachPanel = null;
            // Closes the task panel opened in the MissionTeach step. This throws if OnTaskClick
            // never ran.
            m_missionCloseCall();
            if (m_teachPanel == null)
            {

                // Records the mission tutorial as done before showing split 50, whose callbacks
                // page right and then continue to BoxTeach.
                Singleton<TeachSystem>.GetInstance().MissionTeach();

                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);

                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(50), true, OnRightClick, BoxTeach);
                m_teachPanel.PlayMission();
                m_teachPanel.CanClosePanel(true);
            }
            else
            {

                Singleton<TeachSystem>.GetInstance().MissionTeach();

                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(50), true, OnRightClick, BoxTeach);
                m_teachPanel.PlayMission();
                m_teachPanel.CanClosePanel(true);
            }
        }

    }

    /// <summary>
    /// 继续任务
    /// </summary>
    private void BoxTeach()
    {
        // Runs only when the box tutorial is unfinished and a mission box exists; otherwise it
        // moves straight on to FishTeach. Split 5 points the player at the box button.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_box && Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0)
        {
            m_teachPanel = null;
            if (m_teachPanel == null)
            {
                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(5), false, OnBoxClick);
                m_teachPanel.CanClosePanel(true);
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(5), false, OnBoxClick);
                m_teachPanel.CanClosePanel(true);
            }
        }
        else
        {
            FishTeach();
        }
    }

    /// <summary>
    /// 引导玩家打开抽奖池
    /// </summary>
    private void FishTeach()
    {
        // Last tutorial step. It applies only when the fish tutorial is unfinished and the player
        // owns a fish, and split 9 points at the fish pool.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_fish && Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            m_teachPanel = null;
            if (m_teachPanel == null)
            {
                m_teachPanel = BasePanelManager.CreatePanel<TeachPanel>("TeachPanel", 0);
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(9), false, OnFishPoolClick);
                m_teachPanel.PlayFishOne();
                m_teachPanel.CanClosePanel(true);
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(9), false, OnFishPoolClick);
                m_teachPanel.PlayFishOne();
                m_teachPanel.CanClosePanel(true);
            }
        }
    }
    /// <summary>
    /// 进入排行榜
    /// </summary>
    private void GoToRankFace()
    {
        // In normal mode with no result pending, the rank panel opens with the tutorial callback
        // and SetGoBtn on close. Otherwise the activity popup check runs.
        if (Global.Instance.currentGameModelType == GameModelType.NORMAL && !Singleton<PanelManager>.GetInstance().ShowResult)
        {
            NewRankPanel panel = BasePanelManager.CreatePanel<NewRankPanel>("NewRankPanel", 0);
            panel.SetTeachCall(ShowTeachRankBack);
            panel.SetCloseCall(SetGoBtn);

        }
        else
        {
            ShowSevenPanel();
        }
    }

    private void ShowTeachRankBack()
    {
        MissionTeach();
    }

    /// <summary>
    /// 显示抽奖池的提示
    /// </summary>
    private void ShowFishPrompt()
    {
        // Runs every tick. The first fish with a prop count above zero lights the pool button,
        // which overrides the state SetFishButton set in ViewInit.
        List<FishData> list = Singleton<FishSystem>.GetInstance().GetAllData();
        bool isShow = false;
        for (int i = 0; i < list.Count; i++)
        {
            if (Singleton<FishSystem>.GetInstance().GetFishPropCount(list[i].m_fishId) > 0)
            {
                isShow = true;
                break;
            }
        }
        if (isShow)
        {
            m_main.m_shuizuguan.m_c1.selectedIndex = 1;
        }
        else
        {
            m_main.m_shuizuguan.m_c1.selectedIndex = 0;
        }
    }


}
