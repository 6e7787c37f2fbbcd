/*
 * Drives the game's main screen from a FairyGUI view. It shows the chosen role and motorboat in
 * two RenderImage views, a horizontally paged map list (pages 0 to 4), currency and score labels,
 * and buttons that open other panels. ViewInit wires everything up and starts ShowBoxTime, which
 * runs once a second to refresh box countdowns, button effects, prompts and the timed gift button.
 * Leaving for another panel follows one pattern: mute the role, call RemoveEvent, play m_out, then
 * create the panel with ShowButton as its close callback, which replays m_in and rebinds the
 * buttons when it ends. After the logo and event panels, a chain of tutorial steps runs, each
 * guarded by TeachSystem flags, and the chain ends in ShowOneMoney.
 */
using UnityEngine;
using Talvenor.Cover;
using FairyGUI;
using System.Collections.Generic;

public class MainPanel : BasePanelManager
{
    private UI_Main m_main;
    private RenderImage m_renderRole;
    private RenderImage m_renderMotor;
    TeachPanel m_teachPanel;
    /// <summary>
    /// Current map page. ViewInit starts it at 2 and OnLeftClick/OnRightClick keep it within 0..4.
    /// SetFaceInfo, ShowArrow and OnFishClick all branch on it.
    /// </summary>
    private int m_pageIndex;
    /// <summary>
    /// Countdown seconds shown on the box button, picked in ShowBoxTime from the mission and free
    /// box times.
    /// </summary>
    private int m_time;
    /// <summary>
    /// Tick counters that ShowBoxTime raises once per call. Each resets to 0 when it reaches its
    /// period (13 for the shop, 5 for the box) and that tick replays a button animation.
    /// </summary>
    private int m_shopBtnEff;
    private int m_boxBtnEff;
#pragma warning disable 0169
    /// <summary>
    /// The loaded role model, assigned only in ShowRoleModel; CloseRoleSound and OpenRoleSound read
    /// its RoleAction, so they need a role to have loaded first.
    /// </summary>
    private GameObject using_Role;
#pragma warning restore 0169
    /// <summary>
    /// Gift currently offered on the random gift button; ShowGift sets it, ShowGiftIcon and
    /// OnGiftClick read it.
    /// </summary>
    private GiftData m_randomGift;
    /// <summary>
    /// Local clock in seconds, seeded from GameTimeSystem in ViewInit and then advanced by one on
    /// each ShowBoxTime tick rather than read again.
    /// </summary>
    private long m_nowtime;
    /// <summary>
    /// Holds the open TaskPanel's OnCloseClick after OnTaskClick, so whoever holds this panel can
    /// close the task panel.
    /// </summary>
    public SystemTools.VoidCallBack m_missionCloseCall;

    /// <summary>
    /// Gives the base panel the package path, package and component ("Cover"/"Main") this view is
    /// built from; a new PackageDat is made on each read.
    /// </summary>
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Cover", "Cover", "Main");
        }
    }

    /// <summary>
    /// The map page items built by AddMapItem; BindEvent and RemoveEvent forward to each of them.
    /// </summary>
    List<ItemMapExt> m_allMapItem = new List<ItemMapExt>();
    /// <summary>
    /// Blocks OnLeftClick/OnRightClick while a scroll runs; they clear it and CanChangeMap sets it
    /// again when the scroll pane reports scroll end.
    /// </summary>
    private bool m_canChangeMap = true;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape opens SetPanel only when this panel's z-order equals the order
            // GameUIPanelController reports; otherwise the key does nothing here.
            if (m_zorder == SingletonRenvilin<GameUIPanelController>.Instance.GetOrder())
            {
                SetPanel set = CreatePanel<SetPanel>("SetPanel");
            }
        }
    }

    protected override void ViewInit()
    {
        AudioManager.Instance.PlayBG(138, 1.0f, true);
        m_nowtime = GameTimeSystem.GetInstance().GetTime();

        // The view is cast first because every later step reaches widgets through m_main.
        m_main = (UI_Main)m_mainView.ui;
        // Registers ClosePanel so the panel manager's close path releases the currency listeners
        // and render images.
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        m_main.m_Main_13.m_Task_Button_02.text = Tools.getGameString("button_06");
        // These listeners keep the currency labels current; ClosePanel removes both.
        Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(UpdataDiamondCount);

        m_main.m_Main_20.m_Main_Title_03.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_main.m_Main_20.m_Main_Title_05.text = SystemTools.GetScore().ToString();
        // The render images must exist before ShowRoleModel and ShowMotorModel load models into
        // them.
        m_renderRole = new RenderImage(m_main.m_graph_role);
        m_renderMotor = new RenderImage(m_main.m_graph_motor);
        // ShowRoleModel assigns using_Role, which the OpenRoleSound and CloseRoleSound calls below
        // depend on.
        ShowRoleModel();
        ShowMotorModel();
        AddMapItem();
        ShowEffect();
        // Page 2 is selected and scrolled into view, and m_pageIndex is set to match so arrows and
        // swipes start from the same page.
        m_main.m_list_map.AddSelection(2, true);
        m_pageIndex = 2;
        m_main.m_t0.Play();
        m_main.m_t1.Play();
        // Buttons are bound only when the entry transition completes, so taps during the animation
        // are not handled.
        m_main.m_in.Play(BindEvent);
        // Starts ShowBoxTime at once and repeats it every second while this component is active.
        InvokeRepeating("ShowBoxTime", 0, 1);
        OpenRoleSound();

        // While PanelManager.LogoIsShow is false, the role is muted and LogoPanel gets
        // OpenRoleSound and ShowSevenPanel as callbacks, so the event panel and tutorial wait for
        // the logo; otherwise they start now.
        if (!Singleton<PanelManager>.GetInstance().LogoIsShow)
        {
            CloseRoleSound();
            LogoPanel logo = CreatePanel<LogoPanel>("LogoPanel");
            logo.SetCallBack(OpenRoleSound);
            logo.SetCallBack(ShowSevenPanel);
        }
        else
        {
            ShowSevenPanel();
        }

        if (Singleton<PanelManager>.GetInstance().UpPrompt)
        {
            m_main.m_Main_20.m_Main_Title_02.m_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_Main_20.m_Main_Title_02.m_c1.selectedIndex = 1;
        }

        // After each scroll ends, CanChangeMap re-enables paging, rebinds the buttons and updates
        // the arrows. Click-to-scroll is turned off, so only the arrow and swipe handlers move
        // pages.
        m_main.m_list_map.scrollPane.onScrollEnd.Add(CanChangeMap);
        m_main.m_list_map.scrollItemToViewOnClick = false;
        SetMissionBtn();
        SetFishButton();
        ShowBtnRecharge();
        JumpToMap();
        // The fish pool button stays hidden until the fish tutorial is done or a fish is owned.
        // The box button stays hidden until the box tutorial is done or the mission box count is
        // nonzero.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_fish && !Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            m_main.m_shuizuguan.visible = false;
        }
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_box && Singleton<BoxSystem>.GetInstance().GetMissionBox() == 0)
        {
            m_main.m_Main_05.visible = false;
        }
    }

    void ShowOneMoney()
    {
        // After a return from a game, offers one of two gift panels, but only while
        // ShopGiftSystem.Count is under 4; it is reached at the end of the tutorial chain through
        // FishTeach.
        if (Singleton<PanelManager>.GetInstance().GameReturn && Singleton<ShopGiftSystem>.GetInstance().Count < 4)
        {
            // The flag is cleared before the checks, so one return gets one chance even if the
            // offer is then skipped.
            Singleton<PanelManager>.GetInstance().GameReturn = false;
            // Random.Range with int bounds excludes the maximum, so rand is 0 or 1 and each of the
            // two IDs has even odds.
            int rand = Random.Range(0, 2);
            int ID = rand == 0 ? 1116 : 1117;
            Dictionary<int, gift> gift = ReadXml.Instance.m_allGift;
            if (gift[ID] == null)
            {
                return;
            }
            // If the SDK reports box state 0, the offer is skipped and Count is not raised.
            if (SDKMannger.Instance.getBoxState(gift[ID].cdrp) == 0)
            {
                return;
            }
            Gift2Panel goldPanel = CreatePanel<Gift2Panel>("Gift2Panel");

            goldPanel.SetGiftId(ID);
            // Count rises only when a panel is actually shown.
            Singleton<ShopGiftSystem>.GetInstance().Count++;
        }
    }
    //停止滚动
    private void CanChangeMap()
    {
        // Re-enables paging, restores the buttons removed before the scroll and updates the arrows
        // for the new page.
        m_canChangeMap = true;
        BindEvent();
        ShowArrow();
    }
    //跳关
    private void JumpToMap()
    {
        // When PanelManager.GoToMap is set, the panel goes straight to the map as it opens;
        // ViewInit calls this last.
        if (Singleton<PanelManager>.GetInstance().GoToMap)
        {
            GotoMapPanel();
        }
    }

    private void GotoMapPanel()
    {
        // Proceeds only when GetMapLock(1) returns true; otherwise nothing happens and the buttons
        // stay bound.
        if (Singleton<LevelSystem>.GetInstance().GetMapLock(1))
        {
            CloseRoleSound();
            RemoveEvent();
            m_main.m_out.Play(GoToMap);
        }
    }

    void ShowSevenPanel()
    {
        // With network, first-game flag and activity data all present, HuoDongPanel opens first
        // and ShowTeach runs from its close callback. IsFirstGame is then cleared, so later calls
        // go straight to ShowTeach.
        if (Global.Instance.GetIsNet && Global.Instance.IsFirstGame && Global.Instance.getAcivityEventData != null)
        {
            CloseRoleSound();
            HuoDongPanel huodong = CreatePanel<HuoDongPanel>("HuoDongPanel");
            huodong.SetCloseCallBack(OpenRoleSound);
            huodong.SetCloseCallBack(ShowTeach);
            CloseRoleSound();
            Global.Instance.IsFirstGame = false;
        }
        else
        {
            ShowTeach();
        }
    }

    void ShowTeach()
    {
        // Players past their first game get MissionTeach only while the mission, fish or box step
        // is unfinished; new players start at FirstTeach.
        TeachData teachData = Singleton<TeachSystem>.GetInstance().GetData();
        //新手教学
        if (teachData.m_firstGame)
        {
            if (!teachData.m_mission || !teachData.m_fish || !teachData.m_box)
            {
                MissionTeach();
            }
        }
        else
        {
            FirstTeach();
        }
    }

    void SetMissionBtn()
    {
        // Shows and animates the task prompt while Tools.IsOverCurrentGroundTask is true;
        // TaskPanel's close callback runs this again.
        if (Tools.IsOverCurrentGroundTask())
        {
            m_main.m_Main_13.m_prompt.m_t0.Play();
            m_main.m_Main_13.m_prompt.visible = true;
        }
        else
        {
            m_main.m_Main_13.m_prompt.m_t0.Stop();
            m_main.m_Main_13.m_prompt.visible = false;
        }
    }

    void SetFishButton()
    {
        // Mirrors PanelManager.GetNewFish onto the fish pool prompt; GoToFishPool clears the flag.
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

    #region 主界面提示
    void ShowPrompt()
    {
        // Role and motor prompts follow each system's ShowSign and are refreshed every second from
        // ShowBoxTime.
        if (Singleton<RoleSystem>.GetInstance().ShowSign())
        {
            m_main.m_role_prompt.visible = true;
            m_main.m_role_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_role_prompt.visible = false;
        }
        if (Singleton<MotorSystem>.GetInstance().ShowSign())
        {
            m_main.m_motor_prompt.visible = true;
            m_main.m_motor_prompt.m_t0.Play();
        }
        else
        {
            m_main.m_motor_prompt.visible = false;
        }
    }
    #endregion


    public void CloseRoleSound()
    {
        // Toggles SoundSwitch on the RoleAction under the loaded role. Panels that cover the role
        // mute it, and SetFaceInfo also toggles it per page.
        using_Role.GetComponentInChildren<RoleAction>().SoundSwitch = false;
    }
    public void OpenRoleSound()
    {
        using_Role.GetComponentInChildren<RoleAction>().SoundSwitch = true;
    }
    void BindEvent()
    {
        // Every click handler added here has a matching Remove in RemoveEvent; the two are called
        // in pairs around transitions and page scrolls.
        m_main.m_Main_03.m_btn_plus2.onClick.Add(OnPlusDiamondClick);//+钻石
        m_main.m_Main_05.onClick.Add(OnBoxClick);
        m_main.m_Main_09.onClick.Add(OnShopClick);
        m_main.m_Main_10.m_G0_2.onClick.Add(OnGoClick);
        m_main.m_Main_10.m_G0_1.onClick.Add(OnFishClick);
        m_main.m_Main_11.onClick.Add(OnLeftClick);
        m_main.m_Main_12.onClick.Add(OnRightClick);
        m_main.m_Main_13.onClick.Add(OnTaskClick);
        m_main.m_Main_19.onClick.Add(OnSetClick);
        m_main.m_Main_20.onClick.Add(OnRankClick);
        m_main.m_lock.m_lock.onClick.Add(OnLockClick);
        m_main.m_graph_touchRole.onClick.Add(OnTouchRoleClick);
        m_main.m_graph_touchMotor.onClick.Add(OnTouchMotorClick);
        m_main.m_shuizuguan.onClick.Add(OnFishPoolClick);
        m_main.m_Main_10_1.onClick.Add(OnHelpClick);
        m_main.m_sign.onClick.Add(OnSignClick);
        m_main.m_btn_recharge.onClick.Add(OnRechargeClick);
		
        m_main.m_m_Info.onClick.Add(OnInfoClick);
        // Touch begin and end implement swipe paging through OnConBegin and OnConEnd.
        m_main.onTouchBegin.Add(OnConBegin);
        m_main.onTouchEnd.Add(OnConEnd);

        

        // Each map page item also binds its own handlers.
        for (int i = 0; i < m_allMapItem.Count; i++)
        {
            m_allMapItem[i].BindEvent();
        }
    }

    /// <summary>
    /// Screen position where the last touch began; OnConEnd compares it with the end position.
    /// </summary>
    private Vector2 m_touchPos = Vector2.zero;

    void OnConBegin()
    {
        m_touchPos = Stage.inst.touchPosition;
    }

    void OnConEnd()
    {
        // A horizontal move of more than 50 pixels counts as a swipe. Begin x=300 and end x=380
        // calls OnLeftClick (previous page); end x=220 calls OnRightClick; moves of 50 or less do
        // nothing.
        float posX = Stage.inst.touchPosition.x;
        if (m_touchPos.x + 50 < posX)
        {
            OnLeftClick();
        }
        else if (m_touchPos.x - 50 > posX)
        {
            OnRightClick();
        }
    }

    void RemoveEvent()
    {
        // Called before every exit transition and page scroll so no button fires while the view
        // animates; m_in's completion or CanChangeMap rebinds them.
        m_main.m_Main_03.m_btn_plus2.onClick.Remove(OnPlusDiamondClick);//+钻石
        m_main.m_Main_05.onClick.Remove(OnBoxClick);
        m_main.m_Main_09.onClick.Remove(OnShopClick);
        m_main.m_Main_10.m_G0_2.onClick.Remove(OnGoClick);
        m_main.m_Main_10.m_G0_1.onClick.Remove(OnFishClick);
        m_main.m_Main_11.onClick.Remove(OnLeftClick);
        m_main.m_Main_12.onClick.Remove(OnRightClick);
        m_main.m_Main_13.onClick.Remove(OnTaskClick);
        m_main.m_Main_19.onClick.Remove(OnSetClick);
        m_main.m_Main_20.onClick.Remove(OnRankClick);
        m_main.m_lock.m_lock.onClick.Remove(OnLockClick);
        m_main.m_graph_touchRole.onClick.Remove(OnTouchRoleClick);
        m_main.m_graph_touchMotor.onClick.Remove(OnTouchMotorClick);
        m_main.m_shuizuguan.onClick.Remove(OnFishPoolClick);
        m_main.m_sign.onClick.Remove(OnSignClick);
        m_main.m_btn_recharge.onClick.Remove(OnRechargeClick);
        m_main.m_Main_10_1.onClick.Remove(OnHelpClick);
       
        m_main.m_m_Info.onClick.Remove(OnInfoClick);
        for (int i = 0; i < m_allMapItem.Count; i++)
        {
            m_allMapItem[i].RemoveEvent();
        }
    }

    void ShowEffect()
    {
        // Each effect object is wrapped in a GoWrapper so a FairyGUI graph holder can display it.
        GameObject shuizhu = SystemTools.GetEffectObject("effect_lang1");
        GoWrapper shuizuguan = new GoWrapper(shuizhu);
        m_main.m_graph_motorEff.SetNativeObject(shuizuguan);



        GameObject water = SystemTools.GetEffectObject("effect_lang");
        GoWrapper waterGo = new GoWrapper(water);
        m_main.m_graph_water.SetNativeObject(waterGo);

        GameObject langGamObj = SystemTools.GetEffectObject("effect_lang2");
        GoWrapper langGo = new GoWrapper(langGamObj);
        m_main.m_graph_lang.SetNativeObject(langGo);

		m_main.m_Main_05.m_t1.Play();
        m_main.m_shuizuguan.m_t0.Play();
    }
    void ShowLight(bool vis)
    {
        m_main.m_Main_05.m_light.visible = vis;
    }

    void ShowArrow()
    {
        // While the fish tutorial is unfinished and page 1 is shown, the left arrow is hidden,
        // matching the same block in OnLeftClick. Otherwise the left arrow hides on page 0 and the
        // right arrow hides on page 4.
        if (!Singleton<TeachSystem>.GetInstance().GetFishTeach() && m_pageIndex == 1)
        {
            if (m_pageIndex <= 1)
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
        else
        {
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
    }

    void ShowBoxTime()
    {
        // Advances the local clock one second per call, matching the InvokeRepeating interval.
        m_nowtime += 1;
        // A box time of -1 means that box has no countdown running.
        int otherTime = (int)Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION);
        int freeTime = (int)Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.FREE);

        // Unopened mission boxes switch the box button's c2 controller and animate its prompt.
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

        if (otherTime != -1 || freeTime != -1)
        {
            m_main.m_Main_05.m_c1.selectedIndex = 0;
            ShowLight(false);
            m_main.m_Main_05.m_Chest_icon_04.text = SystemTools.GetTimeString(m_time, ":");
            // With both countdowns running, m_time is the shorter: 300 and 120 give 120. With one
            // at -1, taking the larger picks the running one: -1 and 120 give 120.
            if (otherTime != -1 && freeTime != -1)
            {
                m_time = otherTime > freeTime ? freeTime : otherTime;
            }
            else
            {
                m_time = otherTime < freeTime ? freeTime : otherTime;
            }
            // The ready look (c1 at 1, light on) applies when the free box has no countdown. It
            // also applies when the mission box has none, at least one mission box exists and
            // GetOpeningBox is true.
            if ((otherTime == -1 && Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0 && Singleton<BoxSystem>.GetInstance().GetOpeningBox()) || freeTime == -1)
            {
                m_main.m_Main_05.m_c1.selectedIndex = 1;
                ShowLight(true);
                m_boxBtnEff++;
                // m_t0 replays every fifth tick the ready look holds, for example ticks 5, 10 and
                // 15; the counter resets to 0 each time, so it stays small.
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
        // The shop button's m_t1 replays every 13 ticks.
        if (m_shopBtnEff % 13 == 0)
        {
            m_shopBtnEff = 0;
            m_main.m_Main_09.m_t1.Play();
        }
        // Prompts, the gift button and the fish prompt are re-evaluated on every tick.
        ShowPrompt();
        ShowGift();
        ShowFishPrompt();
    }

    #region 显示礼包
    //显示礼包 
    void ShowGift()
    {
        // Scans the shop's gifts for one whose sale window covers the current hour. The first one
        // it can offer is shown and the scan stops; gifts it rejects hide the button.
        int count = Singleton<ShopSystem>.GetInstance().GetGiftData().m_allGift.Count;
        Debug.LogError("count>>" + count);
        for (int i = 0; i < count; i++)
        {
            GiftData data = Singleton<ShopSystem>.GetInstance().GetGiftData().m_allGift[i];
            // goods_endtime is a ';'-separated list: token 1 opens the window 11 to 13, token 2
            // opens 18 to 20, both ends inclusive. int.Parse throws on a token that is not an
            // integer.
            string[] strArr = data.m_gift.goods_endtime.Split(';');
            bool isShow = false;
            // Hour of day from the seconds clock: m_nowtime 45000 gives 45000 % 86400 = 45000,
            // then / 3600 = 12.5, which falls inside the first window.
            float beijinghour =  (m_nowtime % 86400/ 3600f);
            for (int j = 0; j < strArr.Length; j++)
            {
                if (int.Parse(strArr[j]) == 1)
                {
                    if (beijinghour >= 11 && beijinghour <= 13) {
                        isShow = true;
                    }
                }
                else if (int.Parse(strArr[j]) == 2)
                {
                    if (beijinghour >= 18 && beijinghour <= 20)
                    {
                        isShow = true;
                    }
                }
            }
            if (isShow)
            {
                if (!data.m_show)
                {
                    // On first sighting the gift is marked shown, its start time is recorded and
                    // the data saved, so its lifetime counts from this tick.
                    data.m_show = true;
                    data.m_startTime = m_nowtime;
                    Singleton<ShopSystem>.GetInstance().SaveGiftInfo();
                    m_randomGift = data;
                    ShowGiftIcon();
                    return;
                }
                else
                {
                    // A gift already shown stays offered while unbought and until m_startTime +
                    // m_existTime passes. Started at 1000 with m_existTime 600, it is offered
                    // through time 1600.
                    if (data.m_startTime + data.m_existTime >= m_nowtime)
                    {
                        if (!data.m_buy)
                        {
                            m_randomGift = data;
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
            }
            else
            {
                HideGiftIcon();
            }
        }
    }

    void ShowGiftIcon()
    {
        m_main.m_btn_random.onClick.Add(OnGiftClick);
        m_main.m_btn_random.visible = true;
        // Remaining seconds are m_existTime minus the time elapsed: m_existTime 600, start 1000,
        // now 1450 gives 600 - 450 = 150.
        int time = m_randomGift.m_existTime - (int)(m_nowtime - m_randomGift.m_startTime);
        m_main.m_btn_random.m_font_time.text = SystemTools.GetTimeString(time, ":");
    }
    void HideGiftIcon()
    {
        m_main.m_btn_random.onClick.Remove(OnGiftClick);
        m_main.m_btn_random.visible = false;
    }

    void OnGiftClick()
    {
        AudioManager.Instance.Play(141);
        Debug.Log("have gift  ");
        // The role is muted while RandomGiftPanel is open and unmuted by its close callback.
        CloseRoleSound();
        RandomGiftPanel randomGift = CreatePanel<RandomGiftPanel>("RandomGiftPanel");
        randomGift.SetGiftInfo(m_randomGift);
        randomGift.SetCloseCallBack(OpenRoleSound);

    }
    #endregion


    protected override void ExtendInit()
    {

        UIPackage.AddPackage("fairyGui/Box");
        // Registers ItemMapExt as the class for Cover/Map objects; the cast in AddMapItem depends
        // on this having run.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "Map"), typeof(ItemMapExt));
    }

    void AddMapItem()
    {
        // Disposes and clears earlier items first, so calls from FishPanel and PeoplePanel
        // callbacks rebuild the list instead of appending to it.
        for (int i = 0; i < m_allMapItem.Count; i++)
        {
            m_allMapItem[i].Dispose();
        }
        m_allMapItem.Clear();
        // Six items are added, but only indexes 0 to 4 get SetItemInfo; index 5 is added without
        // it.
        for (int i = 0; i < 6; i++)
        {
            ItemMapExt map = (ItemMapExt)UIPackage.CreateObject("Cover", "Map");
            // Each item is one screen wide, the unit the list scrolls by.
            map.width = Screen.width;
            if(i<5){
                map.SetItemInfo(i);
                switch (i)
                {
                    // Page 0 leads to the fish pool. Page 1 leads to the map panel, but only if
                    // GetMapLock(1) was true when the list was built.
                    case 0:
                        map.SetClickCallBack(RemoveEvent);
                        map.SetClickCallBack(GotoFish);
                        break;
                    case 1:
                        if (Singleton<LevelSystem>.GetInstance().GetMapLock(1))
                        {
                            map.SetClickCallBack(RemoveEvent);
                            map.SetClickCallBack(GotoMapPanel);
                        }
                        break;
                }
            }
            m_main.m_list_map.AddChild(map);
            m_allMapItem.Add(map);
        }
    }

    void ClosePanel()
    {
        // Undoes the registrations ViewInit made, then hands over to OnClosePanel.
        AudioManager.Instance.Play(137);
        Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(UpdataDiamondCount);
        m_renderMotor.Dispose();
        m_renderRole.Dispose();
        OnClosePanel();
    }
    protected void ShowRoleModel()
    {
        int roleId = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
        role data = Singleton<RoleSystem>.GetInstance().GetRoleInfo(roleId);
        // Nothing loads when RoleSystem has no data for the role in use, and using_Role keeps its
        // earlier value.
        if (data != null)
        {
            using_Role = m_renderRole.LoadRoleModel(data.role_model);
            // Gives the RoleAction the role id, turns and places the model in its render image,
            // then starts MainPlaySpacial.
            using_Role.GetComponentInChildren<RoleAction>().m_roleId = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
            m_renderRole.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_renderRole.SetRenderImagePos(new Vector3(-0.25f, -1.8f, 8.3f));
            m_renderRole._model.GetComponentInChildren<RoleAction>().MainPlaySpacial();
        }
    }
    protected void ShowMotorModel()
    {
        int motorId = Singleton<PlayerInfoSystem>.GetInstance().UsingMotor;
        motorboat data = Singleton<MotorSystem>.GetInstance().GetMotorInfo(motorId);
        // Like ShowRoleModel for the motorboat; nothing changes when MotorSystem has no data for
        // the id.
        if (data != null)
        {
            m_renderMotor.LoadMotorModel(data.motorboat_model);
            m_renderMotor.SetRotate(Quaternion.Euler(new Vector3(-6, 115, -26)));
            m_renderMotor.SetRenderImagePos(new Vector3(0.46f, -1.07f, 8.62f));
        }
    }
    void UpdataGoldCount()
    {
        m_main.m_Main_03.m_currency_05.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();//金币数量;
    }
    void UpdataDiamondCount()
    {
        m_main.m_Main_03.m_currency_06.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }
    void ShowButton()
    {
        // Shared close callback for panels opened from here: refreshes the score labels, replays
        // m_in with BindEvent at its end, and unmutes the role.
        m_main.m_Main_20.m_Main_Title_03.text = Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString();
        m_main.m_Main_20.m_Main_Title_05.text = SystemTools.GetScore().ToString();
        m_main.m_in.Play(BindEvent);
        OpenRoleSound();
    }
    void OnPlusDiamondClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        CloseRoleSound();
        // The diamond plus button and the shop button both take this path to ShopPanel.
        RemoveEvent();
        m_main.m_out.Play(GoToShop);
    }

    void GoToShop()
    {
        ShopPanel shop = CreatePanel<ShopPanel>("ShopPanel");
        shop.SetCloseCallBack(ShowButton);
    }

    void OnBoxClick()
    {
        AudioManager.Instance.Play(137);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToBox);
    }
    void GoToBox()
    {
        BoxPanel box = CreatePanel<BoxPanel>("BoxPanel");
        box.SetCloseCallBack(ShowButton);
        // BoxPanel's close also runs FishTeach, which continues the tutorial chain after the box
        // step.
        box.SetCloseCallBack(FishTeach);
    }


    void OnShopClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToShop);
    }

    void OnGoClick()
    {
        // Opens NewRankPanel on top without leaving this view; the second tutorial step also uses
        // it as its callback.
        AudioManager.Instance.Play(141);
        NewRankPanel rank = CreatePanel<NewRankPanel>("NewRankPanel");
    }
    void OnFishPoolClick()
    {
        AudioManager.Instance.Play(137);
        CloseRoleSound();
        RemoveEvent();
        m_main.m_out.Play(GoToFishPool);
    }
    void OnFishClick()
    {
        AudioManager.Instance.Play(137);
        CloseRoleSound();
        RemoveEvent();
        // Only pages 0 and 1 pick a destination: page 0 goes to the fish pool, page 1 to the map.
        if (m_pageIndex == 0)
        {
            m_main.m_out.Play(GoToFishPool);
        }
        else if (m_pageIndex == 1)
        {
            m_main.m_out.Play(GoToMap);
        }
    }
    void OnSignClick()
    {
        AudioManager.Instance.Play(137);
        // Without network, the click only plays the sound.
        if (Global.Instance.GetIsNet)
        {
            CloseRoleSound();
            RemoveEvent();
            m_main.m_out.Play(GoToSign);
        }
    }

    void OnRechargeClick()
    {
        // Offline, a prompt appears; online, HuoDongPanel opens and the recharge button is
        // refreshed when it closes.
        if (!Global.Instance.GetIsNet)
        {
            PromptPanel prompt = CreatePanel<PromptPanel>("PromptPanel", -5.0f);
            prompt.SetPrompt("抱歉，您的网络状况不佳，请联网后重启游戏打开活动中心！", null, null);
        }
        else
        {
            AudioManager.Instance.Play(141);
            HuoDongPanel zaixianPanel = CreatePanel<HuoDongPanel>("HuoDongPanel");
            zaixianPanel.SetCloseCallBack(ShowBtnRecharge);
        }
    }
	
	// 查看说明
    void OnInfoClick()
    {
		AudioManager.Instance.Play(137);
		HelpPanel help = CreatePanel<HelpPanel>("HelpPanel", 0.0f);
    }

	

    void ShowBtnRecharge()
    {
        // Each listed RechargeType makes the button visible. Afterwards its animation, controller
        // index 1 and prompt are applied whatever the value.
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

    void GotoFish()
    {
        RemoveEvent();
        CloseRoleSound();
        m_main.m_out.Play(GoToFishPool);
    }

    void PlayBG()
    {
        AudioManager.Instance.PlayBG(138, 1, true);
    }

    void GoToFishPool()
    {
        // Entering the fish pool clears the new-fish flag and its prompt. FishPanel gets
        // AddMapItem as its callback, and on close it restores the buttons, background music and
        // page face.
        Singleton<PanelManager>.GetInstance().GetNewFish = false;
        m_main.m_shuizuguan.m_prompt.m_t0.Stop();
        m_main.m_shuizuguan.m_c1.selectedIndex = 0;
        FishPanel fish = CreatePanel<FishPanel>("FishPanel");
        fish.SetCallBack(AddMapItem);
        fish.SetCloseCallBack(ShowButton);
        fish.SetCloseCallBack(PlayBG);
        fish.SetCloseCallBack(SetFaceInfo);
        
    
    }

    void GoToMap()
    {
        MapPanel map = CreatePanel<MapPanel>("MapPanel");
        map.SetCloseCallBack(ShowButton);
        map.SetCloseCallBack(PlayBG);
    }

    void GoToSign()
    {
        HuoDongPanel huodong = CreatePanel<HuoDongPanel>("HuoDongPanel");
        huodong.SetCloseCallBack(ShowButton);
    }
    /// <summary>
    /// 向左滑动
    /// </summary>
    void OnLeftClick()
    {
        // Guards in order: already on page 0, a scroll still running, or the fish tutorial
        // unfinished while on page 1.
        if (m_pageIndex == 0){
            return;
        }
        if (!m_canChangeMap)
        {
            return;
        }
        if (!Singleton<TeachSystem>.GetInstance().GetFishTeach() && m_pageIndex == 1)
        {
            return;
        }
        // Paging stays blocked and the buttons unbound until the scroll end event reaches
        // CanChangeMap.
        m_canChangeMap = false;
        RemoveEvent();
        AudioManager.Instance.Play(140);
        // The scroll distance is 0.041666668 of the screen width, so a 1920-pixel screen gives 80.
        // The page index changes before SetFaceInfo reads it.
        float mapWidth = 0.041666668f * Screen.width;
        Debug.Log(Screen.width+" "+mapWidth);
        m_pageIndex--;
        m_main.m_list_map.scrollPane.ScrollLeft(mapWidth,true);
        SetFaceInfo();
    }
    /// <summary>
    /// 向右滑动
    /// </summary>
    void OnRightClick()
    {
        // Page 4 is the last; this direction has no tutorial guard.
        if (m_pageIndex >= 4) {
            return;
        }
        if (!m_canChangeMap)
        {
            return;
        }
        m_canChangeMap = false;
        RemoveEvent();
        AudioManager.Instance.Play(140);
		float mapWidth = 0.041666668f * Screen.width;
		Debug.Log(Screen.width+" "+mapWidth);
        m_pageIndex++;
        m_main.m_list_map.scrollPane.ScrollRight(mapWidth,true);
        SetFaceInfo();

    }

    void SetFaceInfo()
    {
        // When GetMapLock is true for the page, the main button group shows and c1 is chosen: 3
        // for page 0 and 2 for page 1, both muting the role with m_Main_10 in state 1; 0 for other
        // pages, with the role unmuted.
        if (Singleton<LevelSystem>.GetInstance().GetMapLock(m_pageIndex))
        {
            switch (m_pageIndex)
            {
                case 0:
                    SetBtnState(false);
                    SetVisible(true);
                    m_main.m_c1.selectedIndex = 3;
                    CloseRoleSound();
                    break;
                case 1:
                    SetBtnState(false);
                    SetVisible(true);
                    m_main.m_c1.selectedIndex = 2;
                    CloseRoleSound();
                    break;
                default:
                    SetBtnState(true);
                    SetVisible(true);
                    m_main.m_c1.selectedIndex = 0;
                    OpenRoleSound();
                    break;
            }
            // Page 1 also plays the m_A_renzhe animation with its controller at 0.
            if(m_pageIndex == 1){
                m_main.m_c1.selectedIndex = 2;
                m_main.m_A_renzhe.m_c1.selectedIndex = 0;
                m_main.m_A_renzhe.m_t0.Play();
            }
        }
        else
        {
            // When GetMapLock is false, the button group hides, the role is muted and c1 becomes
            // 1. The lock shows state 0 on page 3 and 1 elsewhere, and page 1 still uses c1 2 with
            // m_A_renzhe at 1.
            SetVisible(false);
            CloseRoleSound();
            m_main.m_c1.selectedIndex = 1;
            if (m_pageIndex == 3)
            {
                m_main.m_lock.m_c1.selectedIndex = 0;
            }
            else
            {
                m_main.m_lock.m_c1.selectedIndex = 1;
            }
            if(m_pageIndex == 1){
                m_main.m_c1.selectedIndex = 2;
                m_main.m_A_renzhe.m_c1.selectedIndex = 1;
            }
        }
        
    }

    void SetVisible(bool vis)
    {
        m_main.m_Main_10.visible = vis;
    }

    void SetBtnState(bool level)
    {
        // True selects controller index 0, false selects 1.
        m_main.m_Main_10.m_c1.selectedIndex = level ? 0 : 1;
    }

    void OnTaskClick()
    {
        AudioManager.Instance.Play(137);
        TaskPanel missionPanel = CreatePanel<TaskPanel>("TaskPanel");
        // SetMissionBtn runs when the panel closes, to refresh the task prompt.
        missionPanel.SetCloseCallBack(SetMissionBtn);
        m_missionCloseCall = missionPanel.OnCloseClick;
    }

    void OnHelpClick()
    {
        AudioManager.Instance.Play(137);
        HelpPanel help = CreatePanel<HelpPanel>("HelpPanel", 0.0f);
    }

    void OnSetClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        SetPanel set = CreatePanel<SetPanel>("SetPanel");
    }

    void OnRankClick()
    {
        AudioManager.Instance.Play(137);
        if (Global.Instance.GetIsNet)
        {
            // Opening the rank panel also clears the title prompt by selecting index 1, as
            // ViewInit does when UpPrompt is false.
            m_main.m_Main_20.m_Main_Title_02.m_c1.selectedIndex = 1;
            RankPanel rank = CreatePanel<RankPanel>("RankPanel");
        }
        else
        {
            PromptPanel prompt = CreatePanel<PromptPanel>("PromptPanel", -5.0f);
            prompt.SetPrompt("抱歉，您的网络状况不佳，请联网后重启游戏打开排行榜！", null, null);
        }
    }
	
	#region 人物界面  
    void OnTouchRoleClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        RemoveEvent();
        m_main.m_out.Play(GoToRoleUp);
    }
    void GoToRoleUp()
    {
        CloseRoleSound();
        PeoplePanel up = CreatePanel<PeoplePanel>("PeoplePanel");
        // PeoplePanel gets ShowRoleModel as its callback so the model can reload; on close it
        // restores the buttons, the role sound and the map items.
        up.SetCallBack(ShowRoleModel);
        up.SetCloseCallBack(ShowButton);
        up.SetCloseCallBack(OpenRoleSound);
        up.SetCloseCallBack(AddMapItem);
    }
	
	
	
    void OnTouchMotorClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        RemoveEvent();
        m_main.m_out.Play(GoToMotorUp);
    }
    void GoToMotorUp()
    {
        CloseRoleSound();
        MotorUpPanel up = CreatePanel<MotorUpPanel>("MotorUpPanel");
        // MotorUpPanel gets ShowMotorModel as its callback so the motorboat can reload.
        up.SetCallBack(ShowMotorModel);
        up.SetCloseCallBack(ShowButton);
        up.SetCloseCallBack(OpenRoleSound);
        
    }
	
    void OnLockClick()
    {
        // Starts the lock animation only when it is not already playing.
        if (!m_main.m_lock.m_t0.playing)
        {
            m_main.m_lock.m_t0.Play();
        }
    }
	
	
	
	
    #endregion



    #region 新手教学

    void FirstTeach()
    {
        // Runs only before the first game. It reuses m_teachPanel if one exists, shows step 1 and
        // passes StartGameTeach to follow.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_firstGame)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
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
    /// 2.更近一步继续游戏
    /// </summary>
    void StartGameTeach()
    {
        // Step 2 hands OnGoClick to the panel and records the step through FirstGameTeach.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_firstGame)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(2), true, OnGoClick);
                m_teachPanel.CanClosePanel(true);
                Singleton<TeachSystem>.GetInstance().FirstGameTeach();
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(2), true, OnGoClick);
                m_teachPanel.CanClosePanel(true);
                Singleton<TeachSystem>.GetInstance().FirstGameTeach();
            }
        }
    }

    /// <summary>
    /// 3.我能做什么
    /// </summary>
    void MissionTeach()
    {
        Debug.LogError("xxxxxxxxxxxxxxx111111111");
        // Step 3 hands OnTaskClick and IntroduceMission to the panel; when the mission step is
        // already done, it moves on to BoxTeach.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_mission)
        {
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(3), false, OnTaskClick,IntroduceMission);
				
				
                m_teachPanel.CanClosePanel(true);
            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(3), false, OnTaskClick,IntroduceMission);
                m_teachPanel.CanClosePanel(true);
            }

        }
        else
        {
            BoxTeach();
        }
    }

    /// <summary>
    /// 介绍任务
    /// </summary>
    void IntroduceMission()
    {
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_mission)
        {

            // m_teachPanel is set to null first, so each call creates a new TeachPanel for step 4
            // with IntroduceFishPool to follow.
            m_teachPanel = null;
            if (m_teachPanel == null)
            {

                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(4), true, IntroduceFishPool);
                m_teachPanel.PlayMission();

            }
            else
            {
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(4), true, IntroduceFishPool);
                m_teachPanel.PlayMission();

            }
        }
    }
    
    /// <summary>
    /// 介绍水族馆
    /// </summary>
    void IntroduceFishPool()
    {
        Debug.LogError("xxxxxxxxxxxxxxx");
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_mission)
        {
            m_teachPanel = null;
            if (m_teachPanel == null)
            {
                // TeachSystem.MissionTeach is called before step 50 opens, with OnRightClick and
                // BoxTeach passed to the panel.
                Singleton<TeachSystem>.GetInstance().MissionTeach();
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
                m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(50), true, OnRightClick,BoxTeach);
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

    void BoxTeach()
    {
        // The box step (5) needs the box flag unset and at least one mission box. Its OnBoxClick
        // leads to BoxPanel, whose close runs FishTeach; otherwise FishTeach runs at once.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_box && Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0)
        {
            m_teachPanel = null;
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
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


    void FishTeach()
    {
        // The fish step (9) needs the fish flag unset and a fish owned; otherwise ShowOneMoney
        // ends the chain.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_fish && Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            m_teachPanel = null;
            if (m_teachPanel == null)
            {
                m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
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
        else
        {
            ShowOneMoney();
        }
    }


    /// <summary>
    /// 是否显示图鉴红点
    /// </summary>
    void ShowFishPrompt()
    {
        // Sets the fish pool controller to 1 when any fish has a prop count above 0. It runs every
        // second, so it overrides the value SetFishButton chose.
        List<FishData> data = Singleton<FishSystem>.GetInstance().GetAllData();
        bool show = false;
        for (int i = 0; i < data.Count; i++)
        {
            if (Singleton<FishSystem>.GetInstance().GetFishPropCount(data[i].m_fishId) > 0)
            {
                show = true;
                break;
            }
        }
        if (show)
        {
            m_main.m_shuizuguan.m_c1.selectedIndex = 1;
        }
        else
        {
            m_main.m_shuizuguan.m_c1.selectedIndex = 0;
        }
    }
    #endregion //新手教学
}
