/*
 * Drives the main fishing-ground screen: on entry it fills a FairyGUI view with player stats, the
 * heart regeneration countdown, the visit cooldown and overlay markers for the scene's three
 * houses, then opens whichever teaching, task or gift panel the saved flags call for. Callbacks
 * registered on PlayerInfoSystem and ItemSystem rebuild the markers when hammers or gold change.
 * RemoveListener must detach those callbacks and the Stage touch handlers before the screen is
 * left. Single-finger drags and pinches move the GameCamera within fixed bounds, and every tracked
 * marker is then repositioned through SetItemPos.
 */
using UnityEngine;
using System.Collections;
using Talvenor.Cover;
using FairyGUI;
using System.Collections.Generic;

public class FishMainPanel : BasePanelManager
{
    /// <summary>
    /// Typed view taken from m_mainView in ViewInit; every UI method below depends on it being
    /// assigned first.
    /// </summary>
    UI_Main_yuchang m_main;
    GameObject m_camera;
    /// <summary>
    /// Last touch position seen during a drag; Vector2.zero means no drag is in progress, so the
    /// next move starts from the current finger position.
    /// </summary>
    Vector2 m_fingerPos = Vector2.zero;
    /// <summary>
    /// Set when ShowHouseOnePrompt is registered on the gold-count event, so that RemoveListener
    /// unregisters it only in that case.
    /// </summary>
    bool removeItem;

    /// <summary>
    /// Level-up markers created by ShowLevelUpPrompt; they live in m_con_levelUp and are cleared by
    /// DestroyItem.
    /// </summary>
    List<ItemLevelUpExt> m_allLevelItem = new List<ItemLevelUpExt>();
    List<ItemBuildTimeExt> m_allTimeItem = new List<ItemBuildTimeExt>();
    /// <summary>
    /// Lock markers for houses the player has no access to yet; they live in m_con_lockPrompt, and
    /// nothing in this class clears this list.
    /// </summary>
    List<ItemLockExt> m_allLockExt = new List<ItemLockExt>();

    /// <summary>
    /// Lock markers shown when a pool has reached its level limit without the required rank; they
    /// share m_con_levelUp with m_allLevelItem.
    /// </summary>
    List<ItemLockExt> m_allPoolLockExt = new List<ItemLockExt>();
    int m_fishGroup = 1;

    protected override PackageDat package
    {
        get
        {
            // Names the FairyGUI package path, package name and component that this panel loads as
            // its view.
            return new PackageDat("fairyGui/Cover", "Cover", "Main_yuchang");
        }
    }

    #region View
    protected override void ViewInit()
    {
        // Counted on each entry so that ShowPrompt can act on every third visit.
        Singleton<PanelManager>.GetInstance().EnterFishNum += 1;
        // Runs before m_main is assigned; it only creates panels, and the teaching panels it
        // stores are needed by ShowLevelUpPrompt, which InitFace triggers a few lines later.
        FirstPoolTeach();

        AudioManager.Instance.PlayBG(139);
        m_camera = GameObject.Find("GameCamera");
        m_main = m_mainView.ui as UI_Main_yuchang;


        Singleton<PlayerInfoSystem>.GetInstance().PlusHeart();

        m_main.m_con_role.visible = false;

        Singleton<SwimTaskSystem>.GetInstance().RefreshSwimTask();

        m_main.m_jiantou.Play();
        InitFace();
        BindEvent();
        HaveLevelUpBuild();
        // RemoveListener is also run when the panel closes, so that the singleton callbacks and
        // Stage handlers do not outlive the view.
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(RemoveListener);
        ShowFirstTeach();
        ShowTaskFace();
        ShowBtnRecharge();

        // The gold listener is only attached after the third teaching step, and removeItem records
        // this for RemoveListener.
        if (Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
        {
            Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(ShowHouseOnePrompt);
            removeItem = true;
        }
        StartCoroutine("ShowPrompt");

        ShowAdvBtn();
    }

    /// <summary>
    /// 展示广告按钮
    /// </summary>
    private void ShowAdvBtn()
    {
        // The button shows the next unclaimed ad gift, keyed by AdvNum + 1. Once AdvNum reaches
        // the number of configured gifts it is hidden. With 3 gifts and AdvNum 3, for example,
        // nothing is left to offer.
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            if(Singleton<SwimTaskSystem>.GetInstance().AdvNum >= ReadXml.Instance.m_allAdvGift.Count)
            {
                m_main.m_free_zuan.visible = false;
                return;
            }
            if (ReadXml.Instance.m_allAdvGift.ContainsKey(Singleton<SwimTaskSystem>.GetInstance().AdvNum + 1))
            {
                m_main.m_free_zuan.visible = true;
                // A prompt_id equal to "101" selects the free_zuan icon; any other value,
                // including a comma list, selects free_jinbi.
                if (ReadXml.Instance.m_allAdvGift[Singleton<SwimTaskSystem>.GetInstance().AdvNum + 1].prompt_id == "101")
                {
                    m_main.m_free_zuan.m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_zuan");
                }else
                {
                    m_main.m_free_zuan.m_loader_icon.url = UIPackage.GetItemURL("Cover", "free_jinbi");
                }
                int idx = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
                m_main.m_free_zuan.m_font_num.text = ReadXml.Instance.m_allAdvGift[idx+1].prompt_num;
            }
        }
        else
        {
            m_main.m_free_zuan.visible = false;
        }
    }

    IEnumerator ShowPrompt()
    {
        // After 14 seconds, a screen entered for the third, sixth, … time (once the third teaching
        // step is done) switches c2 to its prompt page. Ten seconds later c2 is reset to 0
        // whatever happened.
        yield return new WaitForSeconds(14);
        if (Singleton<PanelManager>.GetInstance().EnterFishNum % 3 ==0 && Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
        {
            m_main.m_c2.selectedIndex = 1;
            m_main.m_yc_cover_button_02.m_t0.Play();
        }
        yield return new WaitForSeconds(10);
        m_main.m_c2.selectedIndex = 0;
    }

    private void ShowFaildGift()
    {
        // Shows a gift only when the last level ended as Faild. LevelType is reset to Null first,
        // so the same failure never offers the gift twice. IsFish, which ChangeScene set, picks
        // the gift id.
        if (Singleton<PlayerInfoSystem>.GetInstance().LevelType == LevelPassType.Faild)
        {
            if (Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
            {
                Singleton<PlayerInfoSystem>.GetInstance().LevelType = LevelPassType.Null;
                if (!Singleton<PanelManager>.GetInstance().IsFish)
                {
                    Gift2Panel giftPanel = CreatePanel<Gift2Panel>("Gift2Panel", -5);
                    giftPanel.SetGiftId(1108);
                }
                else
                {
                    Gift2Panel gift2Panel = CreatePanel<Gift2Panel>("Gift2Panel", -5);
                    gift2Panel.SetGiftId(1128);
                }
            }
        }
    }

    /// <summary>
    /// 展示任务界面
    /// </summary>
    private void ShowTaskFace()
    {
        // When PoolTask is set, the mission panel takes priority and the failure gift is skipped
        // for this entry. Closing the panel refreshes the task button's badge.
        if (Singleton<PanelManager>.GetInstance().PoolTask)
        {
            NewFishMissionPanel panel = CreatePanel<NewFishMissionPanel>("NewFishMissionPanel");
            panel.SetCloseCall(SetEveryDayTaskBtn);
        }
        else
        {
            ShowFaildGift();
        }
    }

    private void ShowFirstTeach()
    {
        //出教学界面
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_build)
        {
            BuildTeachPanel panel = CreatePanel<BuildTeachPanel>("BuildTeachPanel");
            panel.SetCloseCall(OnStartClick);
        }
    }

    /// <summary>
    /// 出现过关的教学界面
    /// </summary>
    private void FirstPoolTeach()
    {
        // The level teaching panels appear only while the player holds at least one hammer, and
        // only the first unfinished step of one, two, three opens. The step-three panel also needs
        // at least one fish.
        if (Singleton<PlayerInfoSystem>.GetInstance().HammerNum > 0)
        {
            if (!Singleton<TeachSystem>.GetInstance().GetData().m_levelOne)
            {
                // Kept in fields so that ShowLevelUpPrompt can hand each new level-up marker's
                // click handler to the open tutorial.
                m_level1panel = CreatePanel<Level1PassTeachPanel>("Level1PassTeachPanel");
                m_level1panel.SetCloseCall(OnStartClick);
            }
            else if (!Singleton<TeachSystem>.GetInstance().GetData().m_levelTwo)
            {
                m_level2panel = CreatePanel<Level2PassPanel>("Level2PassPanel");
                m_level2panel.SetCloseCall(OnStartClick);
            }
            else if (!Singleton<TeachSystem>.GetInstance().GetData().m_levelThree)
            {
                //判断一下是否有鱼
                if (Singleton<FishSystem>.GetInstance().GetHaveFish())
                {
                    m_level3panel = CreatePanel<Level3PassTeachPanel>("Level3PassTeachPanel");
                    m_level3panel.SetFishCall(OnFoodClick);
                    m_level3panel.SetMissionCall(OnTaskClick);
                    m_level3panel.SetStartGameCall(OnStartClick);
                }
            }
        }

    }
    #endregion


    #region common
    protected override void ExtendInit()
    {
        // The packages must be loaded and the extensions registered before any CreateObject call
        // below. Otherwise the `as` casts to the Item…Ext types would yield null.
        UIPackage.AddPackage("fairyGui/Z_phb");
        UIPackage.AddPackage("fairyGui/Main");
        UIPackage.AddPackage("fairyGui/FishBox");
        UIPackage.AddPackage("fairyGui/Z_Jiaoxue");
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_lvup"), typeof(ItemLevelUpExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_time"), typeof(ItemBuildTimeExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_tb"), typeof(ItemFishPropExt2));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_zuanshi"), typeof(ItemRoleDiamondExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("FishBox", "con_clock"), typeof(ItemFishPropTimeExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Cover", "yc_tb_main"), typeof(ItemLockExt));
    }
    #endregion

    #region new test



    //添加未开放的图片
    public void AddLockExt(List<PoolInfo> info, PoolType type)
    {
        // Guarded per PoolType because ShowHouseOnePrompt calls this on every hammer or gold
        // change. DestroyItem does not clear m_con_lockPrompt, so without the guard the lock
        // markers would pile up.
        if (!HaveLockPrompt(type))
        {
            for (int i = 0; i < info.Count; i++)
            {
                ItemLockExt item = UIPackage.CreateObject("Cover", "yc_tb_main") as ItemLockExt;
                item.SetItemInfo(info[i], type);
                m_main.m_con_lockPrompt.AddChild(item);
                m_allLockExt.Add(item);
            }
        }
    }

    private bool HaveLockPrompt(PoolType type)
    {
        // Linear scan that returns true as soon as any stored lock marker belongs to the given
        // pool type; an empty list gives false.
        bool same = false;
        for (int i = 0; i < m_allLockExt.Count; i++)
        {
            if (m_allLockExt[i].m_poolType == type)
            {
                same = true;
                break;
            }
        }
        return same;
    }

    //时间到的动画
    public void TimeAni()
    {
        // InitFace shows the score minus PoolSceneManager.m_plusTime; this shows the full score
        // and plays the number animation with an effect.
        m_main.m_Main_Title_05.text = SystemTools.GetScore().ToString();
        m_main.m_shuzi.Play();
        AddEff();
    }

    private void AddEff()
    {
        AudioManager.Instance.Play(116);
        // The effect GameObject is wrapped in a GoWrapper so that the FairyGUI graph m_eff can
        // render it inside the UI.
        GameObject obj = SystemTools.GetEffectObject("effect_zha");
        GoWrapper wrapper = new GoWrapper(obj);
        m_main.m_eff.SetNativeObject(wrapper);
    }

    #endregion

    #region face

    //初始化一些信息
    private void InitFace()
    {
        m_main.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        // Looks up GameCamera's PoolSceneManager directly, so the scene must contain that object
        // when the view opens.
        m_main.m_Main_Title_05.text = (SystemTools.GetScore() - GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().m_plusTime).ToString();

        m_main.m_zzq_01.url = UIPackage.GetItemURL("Z_phb", Singleton<DanSystem>.GetInstance().GetNowDan().icon_name);

        m_main.m_yc_button_00.m_Title_01.text = Singleton<PlayerInfoSystem>.GetInstance().LevelNum.ToString();


        // Called once now, then again after each hammer change, together with HaveLevelUpBuild.
        ShowHouseOnePrompt();
        Singleton<PlayerInfoSystem>.GetInstance().AddHammerCall(ShowHouseOnePrompt);
        Singleton<PlayerInfoSystem>.GetInstance().AddHammerCall(HaveLevelUpBuild);

        // Seeds the per-second heart countdown; UpdataTime starts immediately and repeats every
        // second.
        m_time = Singleton<PlayerInfoSystem>.GetInstance().GetHeartTime();
        InvokeRepeating("UpdataTime", 0, 1);
        Singleton<PlayerInfoSystem>.GetInstance().AddHeartCall(UpdataHeartNum);
        FaceStage();

        // Set after FaceStage, so on entry levels above 72 use page 1 of c1. Later FaceStage calls
        // from ShowHouseOnePrompt set it back to 0 or 2.
        if(Singleton<PlayerInfoSystem>.GetInstance().LevelNum > 72)
        {
            m_main.m_c1.selectedIndex = 1;
        }

        //检查一下参观按钮是否可见
        SetVisitBtn();
        //检查一下养殖按钮是否显示提示
        SetFoodBtn();
        //检查一下任务按钮是否显示任务完成提示
        SetEveryDayTaskBtn();
        //放置钻石
        AddRoleDiamond();
    }

    private void FaceStage()
    {
        
        // Page 2 of c1 marks a level gate that is not met, and the label shows how many buildings
        // are still needed, taken from GetNum.
        if (Limite())
        {
            m_main.m_c1.selectedIndex = 2;
        }
        else
        {
            m_main.m_c1.selectedIndex = 0;
        }
        m_main.m_yc_newbutton_06.m_text.text = "还差(" + GetNum() + ")个建筑";
    }

    public bool Limite()
    {
        // True when any m_openLevel entry whose level_num the player has reached still requires
        // more buildings than PoolLevelUpSystem reports.
        bool flag = false;
        Dictionary<int, OpenLevel> temp = ReadXml.Instance.m_openLevel;
        foreach (KeyValuePair<int,OpenLevel> pp in temp)
        {
            if (Singleton<PlayerInfoSystem>.GetInstance().LevelNum >= pp.Value.level_num)
            {
                Debug.LogError(Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() + "  " + pp.Value.build_num);
                if (Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() < pp.Value.build_num)
                {
                    flag = true;
                    break;
                }
            }
        }
        Debug.LogError(flag);
        return flag;
    }

    public int GetNum()
    {
        // Returns the shortfall for the first unmet entry that the dictionary enumeration reaches,
        // or 0. For example, at level 10 with an entry of level_num 5 and build_num 3, and 1
        // building built, it returns 2.
        int num = 0;
        Dictionary<int, OpenLevel> temp = ReadXml.Instance.m_openLevel;
        foreach (KeyValuePair<int, OpenLevel> pp in temp)
        {
            if (Singleton<PlayerInfoSystem>.GetInstance().LevelNum >= pp.Value.level_num)
            {
                Debug.LogError(Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() + "  " + pp.Value.build_num);
                if (Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() < pp.Value.build_num)
                {
                    num = pp.Value.build_num - Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum() ;
                    break;
                }
            }
        }
        return num ;
    }

    private Level1PassTeachPanel m_level1panel;

    private Level2PassPanel m_level2panel;

    private Level3PassTeachPanel m_level3panel;

    //设置参观按钮情况
    public void SetVisitBtn()
    {
        //判断有没有解锁
        if (Singleton<PoolLevelUpSystem>.GetInstance().PoolPathIsUp(1))
        {
            m_main.m_yc_canguan.visible = true;
            long curVisitTime = Singleton<PlayerInfoSystem>.GetInstance().VisitTime;
            long curTime = GameTimeSystem.GetInstance().GetTime();
            // VisitTime -1 means the player has never visited. Otherwise the button is ready once
            // 21600 seconds (6 × 3600) have passed, a fixed value independent of the VIP interval
            // used by SetVisitTime and OnVisitClick.
            if (curVisitTime == -1 || curTime - 21600 >= curVisitTime)
            {
                m_main.m_yc_canguan.m_c1.selectedIndex = 0;
                m_main.m_yc_canguan.m_c2.selectedIndex = 1;
                m_main.m_yc_canguan.m_n8.m_t0.Play();
            }
            else
            {
                // Any running countdown is cancelled before a new one is started, so only one
                // SetVisitTime repeats at a time.
                CancelInvoke("SetVisitTime");
                m_main.m_yc_canguan.m_c1.selectedIndex = 1;
                m_main.m_yc_canguan.m_c2.selectedIndex = 0;
                InvokeRepeating("SetVisitTime", 0f, 1f);
            }
            //出参观的钻石教学
            if (!Singleton<TeachSystem>.GetInstance().GetData().m_path && GameObject.Find("PathTeachPanel") == null)
            {
                PathTeachPanel panel = CreatePanel<PathTeachPanel>("PathTeachPanel");
            }
        }
        else
        {
            m_main.m_yc_canguan.visible = false;
        }
    }

    private void SetVisitTime()
    {
        long curVisitTime = Singleton<PlayerInfoSystem>.GetInstance().VisitTime;
        long curTime = GameTimeSystem.GetInstance().GetTime();
        int interval = Singleton<PlayerInfoSystem>.GetInstance().IsVip ? 4 : 6;
        // Remaining cooldown = VisitTime + interval × 3600 − now. For example, a non-VIP player
        // with VisitTime 1000 and now 5000 gets 1000 − (5000 − 21600) = 17600 seconds left.
        int value = (int)(curVisitTime - (curTime - interval * 3600));
        if (value > 0)
        {
            m_main.m_yc_canguan.m_Chest_icon_04.text = SystemTools.GetTimeString(value);
        }
        else
        {
            // When the cooldown ends, the countdown stops itself and the button switches to its
            // ready state.
            CancelInvoke("SetVisitTime");
            m_main.m_yc_canguan.m_c1.selectedIndex = 0;
            m_main.m_yc_canguan.m_c2.selectedIndex = 1;
            m_main.m_yc_canguan.m_n8.m_t0.Play();
        }
    }

    //检查养殖场按钮
    private void SetFoodBtn()
    {
        // With no fish the breeding button is hidden. Otherwise c1 page 1 with the alert animation
        // means at least one fish can be levelled up.
        if (Singleton<FishSystem>.GetInstance().GetHaveFish())
        {
            if (Singleton<FishSystem>.GetInstance().HaveFishCanLevelUp())
            {
                m_main.m_yc_yangzhi.m_c1.selectedIndex = 1;
                m_main.m_yc_yangzhi.m_tanhao.m_t0.Play();
            }
            else
            {
                m_main.m_yc_yangzhi.m_c1.selectedIndex = 0;
            }
        }
        else
        {
            m_main.m_yc_yangzhi.visible = false;
        }
    }

    //检查任务按钮
    private void SetEveryDayTaskBtn()
    {
        // Page 0 when TaskAreFinish reports true; otherwise page 1 with the prompt animation.
        if (Singleton<SwimTaskSystem>.GetInstance().TaskAreFinish())
        {
            m_main.m_Task_Button_new2.m_c1.selectedIndex = 0;
        }
        else
        {
            m_main.m_Task_Button_new2.m_c1.selectedIndex = 1;
            m_main.m_Task_Button_new2.m_prompt.m_t0.Play();
        }
    }

    /// <summary>
    /// Seconds until the next heart, decremented once per UpdataTime tick.
    /// </summary>
    int m_time;

    private void UpdataHeartNum()
    {
        m_main.m_yc_heart.m_font_heartNum.text = Singleton<PlayerInfoSystem>.GetInstance().HeartNum.ToString();
    }
    private void UpdataTime()
    {
        m_main.m_yc_heart.m_font_01.text = SystemTools.GetTimeTwoString(m_time);
        //更新体力
        if (m_time <= 0 || Singleton<PlayerInfoSystem>.GetInstance().HeartIsMax())
        {
            Singleton<PlayerInfoSystem>.GetInstance().PlusHeart();
            m_time = Singleton<PlayerInfoSystem>.GetInstance().GetHeartTime();

            if (Singleton<PlayerInfoSystem>.GetInstance().HeartIsMax())
            {
                CancelInvoke("UpdataTime");
                m_main.m_yc_heart.m_font_01.text = "已满";
            }
        }
        m_main.m_yc_heart.m_font_heartNum.text = Singleton<PlayerInfoSystem>.GetInstance().HeartNum.ToString();
        // The decrement runs after the checks, so a countdown seeded with 3 displays 3, 2, 1, 0
        // before adding a heart on the tick that shows 0.
        m_time--;
    }

    //展示一下时间UI
    public void HaveLevelUpBuild()
    {
        // Old clocks are disposed first, because this runs again on each hammer change and would
        // otherwise duplicate them.
        for (int i = 0; i < m_allTimeItem.Count; i++)
        {
            m_allTimeItem[i].Dispose();
        }
        m_allTimeItem.Clear();
        List<PoolLevelUpData> temp = Singleton<PoolLevelUpSystem>.GetInstance().GetLevelUpData();
        for (int i = 0; i < temp.Count; i++)
        {
            for (int ii = 0; ii < temp[i].m_levelUpData.Count; ii++)
            {
                // Seconds left = server finish time − now, with one second added. An entry that
                // finishes at 1200 with now at 1000 gets 201. The third argument is the 1-based
                // position of its PoolLevelUpData in the list.
                float curR = temp[i].m_levelUpData[ii].m_serTime - GameTimeSystem.GetInstance().GetTime();
                ItemBuildTimeExt item = UIPackage.CreateObject("Cover", "yc_time") as ItemBuildTimeExt;
                item.SetItemInfo(temp[i].m_levelUpData[ii].m_type, curR + 1, i + 1);
                m_main.m_con_Buildclock.AddChild(item);
                m_allTimeItem.Add(item);
            }
        }
    }

    //显示头顶小图标提示
    public void ShowHouseOnePrompt()
    {
        // Requires scene objects named House, House2 and House3 with their house components. House
        // one always gets level-up markers; houses two and three get them only with IsGold or
        // IsKing, and lock markers otherwise.
        m_main.m_yc_chuizi.m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().HammerNum.ToString();
        //先移除所有的按钮
        DestroyItem();
        ShowLevelUpPrompt(GameObject.Find("House").GetComponent <HouseOne>().GetCanLevelUp(),PoolType.one);
        if(Singleton<PlayerInfoSystem>.GetInstance().IsGold)
            ShowLevelUpPrompt(GameObject.Find("House2").GetComponent <HouseTwo> ().GetCanLevelUp(), PoolType.two);
        else
            AddLockExt(GameObject.Find("House2").GetComponent<HouseTwo>().GetCanLevelUp(), PoolType.two);
        if (Singleton<PlayerInfoSystem>.GetInstance().IsKing)
            ShowLevelUpPrompt(GameObject.Find("House3").GetComponent<HouseThree>().GetCanLevelUp(), PoolType.three);
        else
            AddLockExt(GameObject.Find("House3").GetComponent<HouseThree>().GetCanLevelUp(), PoolType.three);

        // Refreshed last so that the building-shortfall label reflects any change that triggered
        // this call.
        FaceStage();
    }

    //参观场添加鱼的挂机
    public void AddFishClock(GameObject obj, int fishId)
    {
        ItemFishPropTimeExt item = UIPackage.CreateObject("FishBox", "con_clock") as ItemFishPropTimeExt;
        item.SetItemInfo(obj, fishId);
        // Clock items are added without being tracked, so SetItemPos does not reposition them and
        // DestroyItem does not remove them.
        m_main.m_con_clock.AddChild(item);
    }

    private void AddRoleDiamond()
    {
        // Restores saved diamond pickups on entry. AddRoleProp is called with addToSave false so
        // the saved list is not extended with its own entries.
        List<threeValue> temp = Singleton<PlayerInfoSystem>.GetInstance().GetAllDiamond();
        for (int i = 0; i < temp.Count; i++)
        {
            AddRoleProp(new Vector3(temp[i].m_x, temp[i].m_y, temp[i].m_z));
        }
    }

    public void AddRoleProp(Vector3 pos, bool addToSave = false)
    {
        // New diamonds are saved before their marker is created; the marker is placed the same way
        // in either case.
        if (addToSave)
        {
            Singleton<PlayerInfoSystem>.GetInstance().AddDiamond(pos);
        }
        ItemRoleDiamondExt item = UIPackage.CreateObject("Cover", "yc_zuanshi") as ItemRoleDiamondExt;
        item.SetInfo(pos);
        m_main.m_con_visitRoleProp.AddChild(item);
    }

    //鱼身上的奖励
    public void AddFishProp(List<itemInfo> prop, PoolType type, int fishId)
    {
        // One marker per reward entry, tagged with the pool type and fish id; they are not tracked
        // for repositioning.
        for (int i = 0; i < prop.Count; i++)
        {
            ItemFishPropExt2 item = UIPackage.CreateObject("Cover", "yc_tb") as ItemFishPropExt2;
            item.SetItemInfo(prop[i], type, fishId);
            m_main.m_con_fishProp.AddChild(item);
        }
    }

    public void ShowLevelUpPrompt(List<PoolInfo> info, PoolType type)
    {
        bool flag = true;       //能不能升级
        int limitLevel = -1; //限制的等级
        int poolLevel = -1; //当前鱼池的等级
        bool haveRight = true; //有没有权限开启

        // Pool one needs IsYin once m_upNum reaches 7, pool two needs IsDiamond from 6, and pool
        // three has no limit. For example, pool two at m_upNum 6 without IsDiamond gets ZS lock
        // markers instead of level-up markers.
        switch (type)
        {
            case PoolType.one:
                flag = Singleton<PoolLevelUpSystem>.GetInstance().PoolIsOpen(1);
                limitLevel = 7;
                poolLevel = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(1).m_upNum;
                if (poolLevel >= limitLevel && !Singleton<PlayerInfoSystem>.GetInstance().IsYin)
                {
                    haveRight = false;
                }
                break;
            case PoolType.two:
                flag = Singleton<PoolLevelUpSystem>.GetInstance().PoolIsOpen(2);
                limitLevel = 6;
                poolLevel = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(2).m_upNum;
                if (poolLevel >= limitLevel && !Singleton<PlayerInfoSystem>.GetInstance().IsDiamond)
                {
                    haveRight = false;
                }
                break;
            case PoolType.three:
                flag = Singleton<PoolLevelUpSystem>.GetInstance().PoolIsOpen(3);
                break;
        }

        // Nothing is added when PoolIsOpen returns true for the pool.
        if (flag)
            return;

        for (int i = 0; i < info.Count; i++)
        {
            if (haveRight)
            {
                ItemLevelUpExt item = UIPackage.CreateObject("Cover", "yc_lvup") as ItemLevelUpExt;
                item.SetItemInfo(info[i], type);
                m_main.m_con_levelUp.AddChild(item);
                m_allLevelItem.Add(item);

                //绑定一下教学
                if (m_level1panel != null)
                {
                    m_level1panel.SetLevelUpCall(item.OnLevelUpClick);
                }
                if (m_level2panel != null)
                {
                    m_level2panel.SetLevelUpCall(item.OnLevelUpClick);
                }
            }
            else
            {

                // haveRight is only false for pools one and two, so BY applies to pool one and ZS
                // to pool two.
                DanType lockType = DanType.BY;
                if (type == PoolType.two)
                {
                    lockType = DanType.ZS;
                }
                ItemLockExt item = UIPackage.CreateObject("Cover", "yc_tb_main") as ItemLockExt;
                item.SetItemInfo(info[i], lockType);
                m_main.m_con_levelUp.AddChild(item);
                m_allPoolLockExt.Add(item);
            }
        }
    }


    //移除出所有的升级界面
    private void DestroyItem()
    {
        // m_con_levelUp holds both level-up and pool-lock markers, so disposing its children and
        // clearing both lists keeps SetItemPos from touching disposed items.
        GObject[] obj = m_main.m_con_levelUp.GetChildren();
        for (int i = 0; i < obj.Length; i++)
        {
            obj[i].Dispose();
        }
        m_allLevelItem.Clear();
        m_allPoolLockExt.Clear();
    }
    #endregion

    #region Event

    //绑定事件
    void BindEvent()
    {
        m_main.m_Main_09.onClick.Add(OnShopClick);
        m_main.m_btn_recharge.onClick.Add(OnRechargeClick);
        m_main.m_Main_19.onClick.Add(OnSetClick);
        m_main.m_yc_button_02.onClick.Add(OnRoleClick);
        m_main.m_yc_button_01.onClick.Add(OnBoatClick);
        m_main.m_yc_button_00.onClick.Add(OnStartClick);
        m_main.m_btn_left.onClick.Add(OnLeftClick);
        m_main.m_yc_canguan.onClick.Add(OnVisitClick);
        m_main.m_yc_yangzhi.onClick.Add(OnFoodClick);
        m_main.m_Task_Button_new2.onClick.Add(OnTaskClick);
        m_main.m_yc_heart.m_n6.onClick.Add(OnHeartClick);
        m_main.m_con_role.onClick.Add(OnVisitGiftClick);
        m_main.m_yc_cover_button_02.onClick.Add(OnLeftClick);

        // The pinch gesture on m_graph_touch drives camera height, while Stage-wide touch move and
        // touch end drive panning; the Stage handlers are removed in RemoveListener, not
        // RemoveEvent.
        PinchGesture pin = new PinchGesture(m_main.m_graph_touch);
        pin.onAction.Add(SetCamera);

        Stage.inst.onTouchMove.Add(MoveCamera);

        Stage.inst.onTouchEnd.Add(ResetCameraInfo);

        m_main.m_free_zuan.onClick.Add(OnAdvClick);
    }
    
    //移除事件
    void RemoveEvent()
    {
        // Called from OnStartClick so that no button reacts while the heart animation runs before
        // the scene change.
        m_main.m_Main_09.onClick.Remove(OnShopClick);
        m_main.m_btn_recharge.onClick.Remove(OnRechargeClick);
        m_main.m_Main_19.onClick.Remove(OnSetClick);
        m_main.m_yc_button_02.onClick.Remove(OnRoleClick);
        m_main.m_yc_button_01.onClick.Remove(OnBoatClick);
        m_main.m_yc_button_00.onClick.Remove(OnStartClick);
        m_main.m_btn_left.onClick.Remove(OnLeftClick);
        m_main.m_yc_canguan.onClick.Remove(OnVisitClick);
        m_main.m_yc_yangzhi.onClick.Remove(OnFoodClick);
        m_main.m_Task_Button_new2.onClick.Remove(OnTaskClick);

        m_main.m_yc_cover_button_02.onClick.Remove(OnLeftClick);
        m_main.m_yc_heart.m_n6.onClick.Remove(OnHeartClick);
        m_main.m_con_role.onClick.Remove(OnVisitGiftClick);

        m_main.m_free_zuan.onClick.Remove(OnAdvClick);
    }

    private void OnAdvClick()
    {

        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            // The SDK call receives AdvSuccess and AdvFaild as its result handlers.
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
        }
    }

    private void AdvFaild()
    {
        PromptPanel panel = CreatePanel<PromptPanel>("PromptPanel");
        // The failure text depends on SDKMannger.IsOpnVideoAD: NoVideoDes when it is set,
        // NoRewardDes otherwise.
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
        UMengMannger.Instance.logADFreeGoldDiamond();
        int cur = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
        // AdvNum advances only when the next gift exists. Its prompt_id and prompt_num are
        // parallel comma lists, paired by position: ids "3,5" with counts "10,20" grant 10 of item
        // 3 and 20 of item 5. Each entry must parse as an int.
        if (ReadXml.Instance.m_allAdvGift.ContainsKey(cur + 1))
        {
            Singleton<SwimTaskSystem>.GetInstance().AdvNum++;
            List<itemInfo> list = new List<itemInfo>();
            string[] id = ReadXml.Instance.m_allAdvGift[cur + 1].prompt_id.Split(',');
            string[] num = ReadXml.Instance.m_allAdvGift[cur + 1].prompt_num.Split(',');
            for(int i = 0; i < id.Length; i++)
            {
                itemInfo info = new itemInfo(id[i], num[i]);
                list.Add(info);
                Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(id[i]), int.Parse(num[i]));
            }
            FishPropPanel panel = CreatePanel<FishPropPanel>("FishPropPanel");
            panel.SetProp(list);
        }
        // Refreshed in every case so that the button advances to the next gift, or hides once none
        // is left.
        ShowAdvBtn();
    }

    //点击加体力
    private void OnHeartClick()
    {
        AudioManager.Instance.Play(137);
        //点击体力，有2种情况
        if (Singleton<VipSystem>.GetInstance().AdvForPoolPower < 3)
        {
            if (SDKMannger.Instance.getIsOpenViodeAD())
            {
                GetPowerPanel panel = CreatePanel<GetPowerPanel>("GetPowerPanel");
                panel.SetNotSeeCall(NotSeeVideoCall);
            }
            else
            {
                NewGiftRRPanel rrPanel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
                rrPanel.SetFaceInfo(1131);
            }
        }
        else
        {
            NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
            panel.SetFaceInfo(1131);
        }
    }

    private void NotSeeVideoCall()
    {
        NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
        panel.SetFaceInfo(1131);
    }

    //减少体力
    private void OnCutHeart()
    {
        //如果是满体力 则再次计算时间
        if (Singleton<PlayerInfoSystem>.GetInstance().HeartIsMax())
        {
            Singleton<PlayerInfoSystem>.GetInstance().ResetHeartTime();
        }
        Singleton<PlayerInfoSystem>.GetInstance().HeartNum--;
    }

    /// <summary>
    /// 滑动相机
    /// </summary>
    private void MoveCamera()
    {
        // Only single-finger drags pan, so a pinch does not also move the camera. Each pixel of
        // finger movement moves the camera 1/50 of a unit on x or z: 100 px right adds 2 to x. The
        // result is then clamped to x in [-104, -86] and z in [-45, 25].
        if (Input.touchCount == 1)
        {
            if (m_fingerPos == Vector2.zero)
            {
                m_fingerPos = Input.touches[0].position;
            }
            Vector2 currentFinger = Input.touches[0].position - m_fingerPos;
            m_camera.transform.localPosition += new Vector3(currentFinger.x / 50, 0, currentFinger.y / 50);

            float x = Mathf.Clamp(m_camera.transform.localPosition.x, -104, -86);
            float z = Mathf.Clamp(m_camera.transform.localPosition.z, -45, 25);
            m_camera.transform.localPosition = new Vector3(x, m_camera.transform.localPosition.y, z);
            m_fingerPos = Input.touches[0].position;
            // Markers are screen overlays on 3D positions, so they must be repositioned after
            // every camera move.
            SetItemPos();
        }
    }

    private void ResetCameraInfo()
    {
        if (Input.touchCount == 1)
        {
            // Resetting the sentinel keeps the next drag from jumping by the distance between the
            // old and new touch points.
            m_fingerPos = Vector2.zero;
            SetItemPos();
        }
    }

    private void SetCamera(EventContext context)
    {
        // Clearing the drag anchor stops the next one-finger move after a pinch from jumping.
        m_fingerPos = Vector2.zero;

        PinchGesture pin = (PinchGesture)context.sender;
        float orgCamera = m_camera.transform.localPosition.y;
        // Height = y − delta × 10, clamped to [13, 23]. At y 18 with delta 0.2 the camera moves to
        // 16.
        float curCamera = Mathf.Clamp((orgCamera - pin.delta * 10), 13, 23);

        Vector3 orgPos = m_camera.transform.localPosition;
        m_camera.transform.localPosition = new Vector3(orgPos.x, curCamera, orgPos.z);
        SetItemPos();
    }

    private void SetItemPos()
    {
        for (int i = 0; i < m_allLevelItem.Count; i++)
        {
            // Null checks guard entries in the lists; each remaining marker recomputes its screen
            // position from the current camera.
            if(m_allLevelItem[i] != null)
                m_allLevelItem[i].SetPos();
        }
        for (int i = 0; i < m_allLockExt.Count; i++)
        {
            if (m_allLockExt[i] != null)
                m_allLockExt[i].SetPos();
        }

        for (int i = 0; i < m_allPoolLockExt.Count; i++)
        {
            if (m_allPoolLockExt[i] != null)
                m_allPoolLockExt[i].SetPos();
        }
    }

    //点击商店
    private void OnShopClick()
    {
        AudioManager.Instance.Play(137);

        ShopPanel panel = CreatePanel<ShopPanel>("ShopPanel");
    }

    //点击付费界面
    private void OnRechargeClick()
    {
        AudioManager.Instance.Play(141);
        // Without a network connection only a prompt is shown; otherwise the activity panel opens
        // and refreshes this button when it closes.
        if (!Global.Instance.GetIsNet)
        {
            PromptPanel panel = CreatePanel<PromptPanel>("PromptPanel", -5f);
            panel.SetPrompt("抱歉，您的网络状况不佳，请联网后重启游戏打开活动中心！");
            return;
        }
        AudioManager.Instance.Play(141);
        HuoDongPanel panel1 = CreatePanel<HuoDongPanel>("HuoDongPanel");
        panel1.SetCloseCallBack(ShowBtnRecharge);
    }

    private void ShowBtnRecharge()
    {
        // Any of the three listed states makes the button visible, and any other value leaves
        // visibility unchanged. The animation and prompt play in every case, so NORECHARGE only
        // adds an extra play of t0.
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

    //点击设置
    private void OnSetClick()
    {
        AudioManager.Instance.Play(137);
        SetPanel panel = CreatePanel<SetPanel>("SetPanel");
    }

    //点击角色
    private void OnRoleClick()
    {
        AudioManager.Instance.Play(137);
        PeoplePanel panel = CreatePanel<PeoplePanel>("PeoplePanel");
        // The role and boat panels get ShowAdvBtn so that the free-reward button refreshes from
        // inside them.
        panel.SetAdvBtnCall(ShowAdvBtn);
    }

    //点击小船
    private void OnBoatClick()
    {
        AudioManager.Instance.Play(137);
        MotorUpPanel panel = CreatePanel<MotorUpPanel>("MotorUpPanel");
        panel.SetAdvBtnCall(ShowAdvBtn);
    }

    //点击游戏开始
    private void OnStartClick()
    {
        // With hearts left, button events are removed, one heart is spent and ChangeScene runs
        // when the heart animation finishes. The outcome is preset to Faild, so unless it changes,
        // the next entry's ShowFaildGift offers a gift. With no hearts left, the same choice as
        // OnHeartClick is offered.
        if (Singleton<PlayerInfoSystem>.GetInstance().HeartNum > 0)
        {
            RemoveEvent();
            OnCutHeart();
            m_main.m_xin.Play(ChangeScene);

            Singleton<PlayerInfoSystem>.GetInstance().LevelType = LevelPassType.Faild;
        }
        else
        {
            AudioManager.Instance.Play(137);
            if (Singleton<VipSystem>.GetInstance().AdvForPoolPower < 3)
            {
                if (SDKMannger.Instance.getIsOpenViodeAD())
                {
                    GetPowerPanel panel = CreatePanel<GetPowerPanel>("GetPowerPanel");
                    panel.SetNotSeeCall(NotSeeVideoCall);
                }
                else
                {
                    NewGiftRRPanel rrPanel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
                    rrPanel.SetFaceInfo(1131);
                }
            }
            else
            {
                NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
                panel.SetFaceInfo(1131);
            }
        }
    }

    //进入关卡
    private void ChangeScene()
    {
        AudioManager.Instance.Play(103);
        // Listeners are detached before leaving, because this panel's callbacks must not fire
        // after the level loads.
        RemoveListener();

        // LevelNum is 1-based and the level list is indexed from 0. The bounds check uses
        // m_gameswimminglevel's count, and the entry is read from m_gameswimminglevellist.
        int curLevelNum = Singleton<PlayerInfoSystem>.GetInstance().LevelNum - 1;
        if (ReadXml.Instance.m_gameswimminglevel.Count > curLevelNum)
        {
            string curId = ReadXml.Instance.m_gameswimminglevellist[curLevelNum].level_id;
            // A fishlist of "-1" clears IsFish; any other value sets it, and ShowFaildGift later
            // reads it to choose a gift.
            if (ReadXml.Instance.m_gameswimminglevellist[curLevelNum].fishlist == "-1")
            {
                Singleton<PanelManager>.GetInstance().IsFish = false;
            }
            else
            {
                Singleton<PanelManager>.GetInstance().IsFish = true;
            }

            UMengMannger.Instance.playerStartLevel(curId);
            Tools.roleGoinLevel(GameModelType.GameModelType_Level, curId);
            Global.Instance.CurrentSceneId = 3;
        }
    }

    //移除监听
    void RemoveListener()
    {
        // Safe to run more than once in this class's flow; it is reached from ChangeScene,
        // OnLeftClick and the close callback.
        Stage.inst.onTouchMove.Remove(MoveCamera);
        Stage.inst.onTouchEnd.Remove(ResetCameraInfo);

        Singleton<PlayerInfoSystem>.GetInstance().RemoveHammerCall(ShowHouseOnePrompt);
        Singleton<PlayerInfoSystem>.GetInstance().RemoveHammerCall(HaveLevelUpBuild);
        Singleton<PlayerInfoSystem>.GetInstance().RemoveHeartCall(UpdataHeartNum);

        // The gold listener is only removed when ViewInit added it.
        if (removeItem)
        {
            Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(ShowHouseOnePrompt);
        }

    }

    //点击左上角回到渔场
    private void OnLeftClick()
    {
        AudioManager.Instance.Play(137);
        RemoveListener();
        // Marks the return from this screen and advances the fish index before NewPoolPanel opens.
        Singleton<PanelManager>.GetInstance().BackFromPool = true;
        Singleton<PanelManager>.GetInstance().PlusFishIndex();
        NewPoolPanel panel = CreatePanel<NewPoolPanel>("NewPoolPanel");
        panel.SetInfo(false);
    }

    //点击参观
    private void OnVisitClick()
    {
        AudioManager.Instance.Play(137);
        long curVisitTime = Singleton<PlayerInfoSystem>.GetInstance().VisitTime;
        long curTime = GameTimeSystem.GetInstance().GetTime();
        int interval = Singleton<PlayerInfoSystem>.GetInstance().IsVip ? 4 : 6;
        // Same cooldown rule as SetVisitTime: 4 hours for VIP players and 6 otherwise, or no wait
        // if VisitTime is -1. VisitTime is stamped before the houses are visited, so the
        // SetVisitBtn call that follows shows a countdown.
        if (curVisitTime == -1 || curTime - interval * 3600 >= curVisitTime)
        {
            Singleton<PlayerInfoSystem>.GetInstance().VisitTime = curTime;
            // Each pool that PoolCanVisit allows gets its house's Visit call; all three are
            // checked independently.
            if (Singleton<PoolLevelUpSystem>.GetInstance().PoolCanVisit(1))
            {
                HouseOne look = GameObject.Find("House").GetComponent<HouseOne>();
                look.Visit();
            }
            if (Singleton<PoolLevelUpSystem>.GetInstance().PoolCanVisit(2))
            {
                HouseTwo look = GameObject.Find("House2").GetComponent<HouseTwo>();
                look.Visit();
            }
            if (Singleton<PoolLevelUpSystem>.GetInstance().PoolCanVisit(3))
            {
                HouseThree look = GameObject.Find("House3").GetComponent<HouseThree>();
                look.Visit();
            }
            SetVisitBtn();
            ShowVisitGiftBtn();

            UMengMannger.Instance.logVisitorsCout();
            // The camera moves to the visit view and calls SetItemPos as its callback so that the
            // markers follow.
            GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().VisitMoveCamera(SetItemPos);
        }
        else
        {
            PromptPanel panel = CreatePanel<PromptPanel>("PromptPanel");
            panel.SetPrompt("拥有的角色越多获得钻石越多哦~ 参观时间未到，请稍后再来~");
        }
    }

    private void ShowVisitGiftBtn()
    {
        // The integer form of Random.Range excludes its upper bound, so this picks 2 or 3. The
        // gift button then hides after 60 seconds.
        int ramdow = Random.Range(2, 4);
        m_main.m_con_role.visible = true;
        m_main.m_con_role.m_c1.selectedIndex = ramdow;
        Invoke("HideVisitGiftBtn", 60);
    }

    private void HideVisitGiftBtn()
    {
        m_main.m_con_role.visible = false;
    }

    /// <summary>
    /// 随机的礼包
    /// </summary>
    private void OnVisitGiftClick()
    {
        // The c1 page of the gift button picks which gift panel opens; the 0 and 1 branches are
        // only reached if c1 is set to those pages elsewhere.
        int index = m_main.m_con_role.m_c1.selectedIndex;
        if (index == 0)
        {
            NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
            panel.SetFaceInfo(1127);
        }else if (index == 1)
        {
            NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
            panel.SetFaceInfo(1128);
        }else if (index == 2)
        {
            NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
            panel.SetFaceInfo(1113);
        }else if (index == 3)
        {
            NewGiftRRPanel panel = CreatePanel<NewGiftRRPanel>("NewGiftRRPanel");
            panel.SetFaceInfo(1112);
        }
    }

    //点击鱼
    private void OnFoodClick()
    {
        AudioManager.Instance.Play(137);
        NewFishUpPanel panel = CreatePanel<NewFishUpPanel>("NewFishUpPanel");
        // Closing the breeding panel refreshes the level-up alert. While the step-three tutorial
        // is open, it also gets the panel's close method.
        panel.SetCloseBack(SetFoodBtn);
        if (m_level3panel != null)
        {
            m_level3panel.SetFishCloseCall(panel.ClosePanel);
        }
    }

    //点击任务
    private void OnTaskClick()
    {
        AudioManager.Instance.Play(137);
        NewFishMissionPanel panel = CreatePanel<NewFishMissionPanel>("NewFishMissionPanel");
        // Closing the mission panel refreshes the task badge. While the step-three tutorial is
        // open, it is linked to the panel's close handler.
        panel.SetCloseCall(SetEveryDayTaskBtn);
        if (m_level3panel != null)
        {
            m_level3panel.SetMissionCloseCall(panel.OnCloseClick);
        }
    }
    #endregion
}
