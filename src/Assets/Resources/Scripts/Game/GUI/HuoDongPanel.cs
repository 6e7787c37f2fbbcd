/*
 * Drives the activity screen: a FairyGUI panel whose button list switches the page controller m_c2
 * between VIP perks, seven-day login, seven-day rewards, monthly sign-in, first recharge,
 * recommended packs, task packs, redeem codes and notices. ViewInit creates the tab buttons, binds
 * the handlers, copies the server activity data from Global into acivityData and fills the pages.
 * Sections that need that data remove their tab when it is null. Player progress comes from
 * getLogAcivity, and after each change it is written back as JSON under
 * GamePrefs.playeracivitydata before the page is rebuilt. Rewards go through getRewardShow, which
 * shows ordinary items first and then chains GetOtherAcivityProp through panel close callbacks to
 * unlock roles and boats one at a time.
 */
using FairyGUI;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static Tools;
using Talvenor.Denglu;
using UnityEngine;

public class HuoDongPanel : BasePanelManager
{
    /// <summary>
    /// Set in Awake, so Instance returns the most recently awakened panel, or null before any has
    /// awoken.
    /// </summary>
    private static HuoDongPanel instance;
    /// <summary>
    /// Used both as the label on the VIP gold slot and as the amount granted by OnGetGoldClick, so
    /// the two stay in step; getDiamondNum plays the same role for the diamond slot.
    /// </summary>
    private int getGoldNum = 2888;
    private int getDiamondNum = 5;
    private Talvenor.Denglu.UI_Huodong_main m_huodong;
    private Talvenor.Denglu.UI_Denglu_button1 m_nowPropItem;
    /// <summary>
    /// Multicast delegate filled by SetCloseCallBack and invoked once in ClosePanel after the panel
    /// closes.
    /// </summary>
    private SystemTools.VoidCallBack m_closeCallBack;
    private Talvenor.Denglu.UI_Huodong_main_tanchu _packtanchu;
    private Talvenor.Denglu.UI_huodong_button_cz _buttonfirstpay;
    private Talvenor.Denglu.UI_huodong_button_lbrw _buttontaskreward;
    private Talvenor.Denglu.UI_huodong_button_seven2 _buttonsevenReward;
    private Talvenor.Denglu.UI_huodong_button_qdjl _buttonsignreward;
    private Talvenor.Denglu.UI_huodong_button_seven _buttonsevenlog;
    private Talvenor.Denglu.UI_huodong_button_lbtj _buttonpackreward;
    private Talvenor.Denglu.UI_huodong_button_dhm _buttoncdkreward;
    private Talvenor.Denglu.UI_huodong_button_vip _buttonVip;
    /// <summary>
    /// Page controller of the main view. Indices used here: 0 VIP, 1 seven-day login, 2 seven-day
    /// reward, 3 sign-in, 4 pack, 5 redeem code, 6 task, 7 notice, 8 task pack popup, 9 first
    /// recharge.
    /// </summary>
    private Controller _UIController;
    private string getAcivityData = string.Empty;
    /// <summary>
    /// Server activity data copied from Global in text(). When it is null, InitSevenReward,
    /// InitSignReward, InitPackReward and InitPackTask remove their tab buttons instead of building
    /// pages.
    /// </summary>
    private GetActivityEventResp acivityData;
    /// <summary>
    /// Reward items per activity type, read by getRewardShow when no explicit list is given.
    /// Entries are overwritten by the Init methods and are never cleared, so an entry keeps its
    /// last value after the day is claimed.
    /// </summary>
    private Dictionary<GameAcivityType, List<PropsInfo>> rewardList = new Dictionary<GameAcivityType, List<PropsInfo>>();
    /// <summary>
    /// Page index of the last activity tab chosen, restored by onClickDailyAcivity; starts at 0.
    /// </summary>
    private int logbeforeIndex;

    //3D显示模块
    private RenderImage m_motorModel;
    //奖励中待展示的角色和摩托艇ID
    private List<int> roleMotorId = new List<int>();
    /// <summary>
    /// Position in roleMotorId of the next role or boat that GetOtherAcivityProp will handle; reset
    /// to 0 by getRewardShow.
    /// </summary>
    private int roleMotorIndex;

    //动效转场
    private Transition _sevenlogTransotion;

    #region 签到相关
    /// <summary>
    /// First item of each sign-in day, in day order. It is only appended to and stops growing at 31
    /// entries; onSetDayData and onClickItemData index into it by day.
    /// </summary>
    private List<PropsInfo> _signallrewardlist = new List<PropsInfo>();
    private Transition signItemanimal; //签到动效切换
    /// <summary>
    /// Day index to the display state worked out in InitSignReward (4 claimable today, 2
    /// repairable, 0 not yet or already claimed today, or the stored state); used afterwards to
    /// pick the summary view for the current day.
    /// </summary>
    private Dictionary<int, int> dic_buttonType = new Dictionary<int, int>();
    #endregion

    #region 任务礼包
    /// <summary>
    /// Index into the server pack list of the pack being bought, taken from the clicked button's
    /// data; -1 until a pack button is pressed.
    /// </summary>
    private int payindex = -1;   //当前购买的礼包
    private gift pack1Id;
    private gift pack2Id;
    /// <summary>
    /// True while the saved task-pack round has not timed out; set on every InitPackTask.
    /// </summary>
    private bool IsStartTime = false;
    private List<NoticeMsg> _noticemsglist = new List<NoticeMsg>();  //公告数据
    private int packRemainTime = 0;     //礼包倒计时
    private gift pack3id;
    private gift pack4id;
    private gift pack5id;
    #endregion

    public HuoDongPanel() { }
    public static HuoDongPanel Instance
    {
        get { return instance; }
    }
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Denglu", "Denglu", "Huodong_main"); }
    }

    void Awake()
    {
        // The static instance is replaced on each Awake, so the latest panel wins.
        instance = this;
        UIPackage.AddPackage("fairyGui/Prompt");
        // 程序启动时就拉取一次公告

        if (!Application.isEditor)
        {
            SDKMannger.getNoticeRequest();
        }
     
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        // Uses += so callbacks accumulate; registering the same method twice makes it run twice on
        // close.
        m_closeCallBack += call;
    }

    /// <summary>
    /// Order matters: buttons must exist before InitAcivityData sets their states, text() must fill
    /// acivityData before the Init methods test it for null, and m_motorModel must be created
    /// before InitVipFace loads the boat into it.
    /// </summary>
    protected override void ViewInit()
    {
        UMengMannger.Instance.logPlayerOpenActivityCount();
        if (SDKMannger.Instance.getIsOpneForceAD())
        {
            SDKMannger.Instance.onCreateBannerAD();
        }
        m_huodong = m_mainView.ui as UI_Huodong_main;
        addButton();
        BindEvent();
        // Copies the activity data from Global; InitAcivityData and the null check below depend on
        // it.
        text();
        InitAcivityData();
        m_huodong.m_Huodong_main_1.m_OpenPanel.Play();

        // With no server data there is nothing to show on the notice page, so its tab button is
        // hidden.
        if (acivityData == null)
            m_huodong.m_Huodong_main_1.m_huodong_button_yxgg.visible = false;

        //初始化3D显示模块
        m_motorModel = new RenderImage(m_huodong.m_Huodong_main_1.m_n42.m_graph_model);

        //初始化Vip头像
        InitVipFace();
    }

    void Update()
    {
        // Escape closes the panel only when it is the top panel, i.e. its m_zorder equals the
        // order reported by GameUIPanelController.
        if(Input.GetKeyDown(KeyCode.Escape)&&m_zorder == SingletonRenvilin<GameUIPanelController>.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }

    private void BindEvent()
    {
        m_huodong.m_Huodong_main_1.m_buttonclose.onClick.Add(OnCloseClick);
        m_huodong.m_Huodong_main_1.m_huodong_button_rchd.onClick.Add(onClickDailyAcivity); //日常活动
        m_huodong.m_Huodong_main_1.m_huodong_button_yxgg.onClick.Add(onClickGameNitice); //游戏公告

        /*包括:首冲添加事件*************/
        var firstpay = m_huodong.m_Huodong_main_1.m_Huodong_main_sc;
        firstpay.m_Open_06.onClick.Add(onClickBuyFristPay);  // 首冲
        firstpay.m_Open_05.onClick.Add(onClickGotoShop);     // 不喜欢
        /**************首冲添加时间结束******/

        /* 包括:兑换码添加事件***********/
        var cdkpanel = m_huodong.m_Huodong_main_1.m_Huodong_main_dhm;
        cdkpanel.m_Open_10.onClick.Add(onClickCDKGift);  // 领取兑换码的内容
        /********兑换码添加事件结束*******/

        /* 包括:活动任务礼包**************/
        var taskpanel = m_huodong.m_Huodong_main_1.m_Huodong_main_rw;
        taskpanel.m_Open_10.onClick.Add(onClickGetPackTaskReward);  //进入任务礼包界面的全部按钮

        m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1.m_close.onClick.Add(onClickCloseTaskPackUI);  //退出任务礼包界面的全部按钮

        /*******包括:7日登陆添加事件**********/
        InitSevenLog();
        /**** 7日登陆添加事件结束  **********/

        /**** 签到界面***********************/
        InitSignButton();

        // Stored here so the tab handlers can switch pages without walking the view tree again.
        _UIController = m_huodong.m_Huodong_main_1.m_c2;
    }

    /// <summary>
    /// Creates the tab buttons and adds them to the button list in display order. VIP starts
    /// selected; the pack, task and redeem-code tabs start hidden.
    /// </summary>
    private void addButton()
    {
        _buttonVip = UI_huodong_button_vip.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttonVip);
        // Matches the page controller's initial page 0, which is the VIP page.
        _buttonVip.asButton.selected = true;
        _buttonVip.onClick.Add(OnVipClick);

        _buttonsevenlog = UI_huodong_button_seven.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttonsevenlog);
        _buttonsevenlog.onClick.Add(onClickSevenDayLogin);

        _buttonfirstpay = UI_huodong_button_cz.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttonfirstpay);
        _buttonfirstpay.onClick.Add(onClickFristPay);
        
        _buttonsevenReward = UI_huodong_button_seven2.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttonsevenReward);
        _buttonsevenReward.onClick.Add(onClickSevenDay);
        
        _buttonsignreward = UI_huodong_button_qdjl.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttonsignreward);
        _buttonsignreward.onClick.Add(onClickSignedReward);

         _buttonpackreward = UI_huodong_button_lbtj.CreateInstance();
         m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttonpackreward);
         _buttonpackreward.onClick.Add(onClickPackage);
         // Hidden from the start; only RemoveListButton changes visibility elsewhere in this
         // class, so these tabs are not shown by any code here.
         _buttonpackreward.visible = false;

        _buttontaskreward = UI_huodong_button_lbrw.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttontaskreward);
        _buttontaskreward.onClick.Add(onClickAcivityTask);
        _buttontaskreward.visible = false;

        _buttoncdkreward = UI_huodong_button_dhm.CreateInstance();
        m_huodong.m_Huodong_main_1.m_buttonlist.AddChild(_buttoncdkreward);
        _buttoncdkreward.onClick.Add(onClickCDK);
        _buttoncdkreward.visible = false;
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        // The close animation runs first and ClosePanel is its completion callback, so the
        // teardown waits for the animation to finish.
        m_huodong.m_Huodong_main_1.m_ClosePanel.Play(ClosePanel);
    }

    #region VIP
    /// <summary>
    /// Fills the VIP page from VipSystem flags. On each reward slot, m_c2 index 2 (1 for the box)
    /// means claimable and 3 means claimed; m_n12 is shown only while claimable. Non-VIP players
    /// get a buy button instead. Called again by BuyVipSuccess to redraw after purchase.
    /// </summary>
    private void InitVipFace()
    {
        var m_vip = m_huodong.m_Huodong_main_1.m_n42;
        m_vip.m_Huodong_main_vipban_01.m_c1.selectedIndex = 1;
        m_vip.m_Huodong_main_vipban_01.m_title_02.text = "x" + getGoldNum.ToString();
        m_vip.m_Huodong_main_vipban_02.m_c1.selectedIndex = 0;
        m_vip.m_Huodong_main_vipban_02.m_title_02.text = "x" + getDiamondNum.ToString();
        m_vip.m_Huodong_main_vipban_03.m_c1.selectedIndex = 2;

        //试用摩托艇模型
        GameObject motor = m_motorModel.LoadMotorModel(ReadXml.Instance.m_motorboat[Singleton<VipSystem>.GetInstance().TryBoat].motorboat_model);
        // Fixed placement and turn of the trial boat so it sits inside the render view.
        motor.transform.localPosition = new Vector3(0f, -0.68f, 3.54f);
        motor.transform.localRotation = Quaternion.Euler(new Vector3(0f, 141f, 0f));
        Debug.LogError(Singleton<VipSystem>.GetInstance().TryBoat);

        // The VIP page's m_c1 selects the member view (1) or the purchase view (0).
        if (Singleton<PlayerInfoSystem>.GetInstance().IsVip)
        {
            m_vip.m_c1.selectedIndex = 1;
            //金币
            if (!Singleton<VipSystem>.GetInstance().GetGold)
            {
                m_vip.m_Huodong_main_vipban_01.m_c2.selectedIndex = 2;
                // onClick.Set replaces any earlier handler, so calling InitVipFace again does not
                // stack handlers on the same button.
                m_vip.m_Huodong_main_vipban_01.m_Open_10.onClick.Set(OnGetGoldClick);
                m_vip.m_Huodong_main_vipban_01.m_n12.visible = true;
                m_vip.m_Huodong_main_vipban_01.m_t0.Play();
            }
            else
            {
                m_vip.m_Huodong_main_vipban_01.m_c2.selectedIndex = 3;
                m_vip.m_Huodong_main_vipban_01.m_n12.visible = false;
            }
            //钻石
            if (!Singleton<VipSystem>.GetInstance().GetDiamond)
            {
                m_vip.m_Huodong_main_vipban_02.m_c2.selectedIndex = 2;
                m_vip.m_Huodong_main_vipban_02.m_Open_10.onClick.Set(OnGetDiamondClick);
                m_vip.m_Huodong_main_vipban_02.m_n12.visible = true;
                m_vip.m_Huodong_main_vipban_02.m_t0.Play();
            }
            else
            {
                m_vip.m_Huodong_main_vipban_02.m_c2.selectedIndex = 3;
                m_vip.m_Huodong_main_vipban_02.m_n12.visible = false;
            }
            //宝箱
            if (!Singleton<VipSystem>.GetInstance().OpenBox)
            {
                // The box slot uses controller index 1 for claimable where the gold and diamond
                // slots use 2.
                m_vip.m_Huodong_main_vipban_03.m_c2.selectedIndex = 1;
                m_vip.m_Huodong_main_vipban_03.m_Open_13.onClick.Set(OnOpenBoxClick);
                m_vip.m_Huodong_main_vipban_03.m_n12.visible = true;
                m_vip.m_Huodong_main_vipban_03.m_t0.Play();
            }
            else
            {
                m_vip.m_Huodong_main_vipban_03.m_c2.selectedIndex = 3;
                m_vip.m_Huodong_main_vipban_03.m_n12.visible = false;
            }
        }
        else
        {
            // Non-members see only the buy button and none of the claim markers.
            m_vip.m_c1.selectedIndex = 0;
            m_vip.m_Open_12.onClick.Set(OnOpenVipClick);
            m_vip.m_Huodong_main_vipban_01.m_n12.visible = false;
            m_vip.m_Huodong_main_vipban_02.m_n12.visible = false;
            m_vip.m_Huodong_main_vipban_03.m_n12.visible = false;
        }
    }

    private void OnVipClick()
    {
        AudioManager.Instance.Play(141);
        _UIController.selectedIndex = 0;
    }

    /// <summary>
    /// Grants getGoldNum of item 102 through GetPropPanel, sets VipSystem.GetGold so later redraws
    /// show it as claimed, and switches this slot to the claimed state directly without a full
    /// redraw.
    /// </summary>
    private void OnGetGoldClick()
    {
        AudioManager.Instance.Play(141);
        List<itemInfo> _items = new List<itemInfo>();
        _items.Add(new itemInfo(102, getGoldNum));
        var getprop = BasePanelManager.CreatePanel<GetPropPanel>("GetPropPanel", 0f);
        getprop.SetItemId(_items);
        // Setting the flag is what stops a second claim; a later InitVipFace sees it and leaves
        // the claim handler off.
        Singleton<VipSystem>.GetInstance().GetGold = true;
        m_huodong.m_Huodong_main_1.m_n42.m_Huodong_main_vipban_01.m_c2.selectedIndex = 3;
        m_huodong.m_Huodong_main_1.m_n42.m_Huodong_main_vipban_01.m_n12.visible = false;
    }

    private void OnGetDiamondClick()
    {
        AudioManager.Instance.Play(141);
        List<itemInfo> _items = new List<itemInfo>();
        _items.Add(new itemInfo(101, getDiamondNum));
        var getprop = BasePanelManager.CreatePanel<GetPropPanel>("GetPropPanel", 0f);
        getprop.SetItemId(_items);
        Singleton<VipSystem>.GetInstance().GetDiamond = true;
        m_huodong.m_Huodong_main_1.m_n42.m_Huodong_main_vipban_02.m_c2.selectedIndex = 3;
        m_huodong.m_Huodong_main_1.m_n42.m_Huodong_main_vipban_02.m_n12.visible = false;
    }

    /// <summary>
    /// Marks the slot claimed before opening the box, then shows the props returned by
    /// BoxSystem.OpenVipBox in BoxPropPanel and records OpenBox.
    /// </summary>
    private void OnOpenBoxClick()
    {
        AudioManager.Instance.Play(141);
        m_huodong.m_Huodong_main_1.m_n42.m_Huodong_main_vipban_03.m_c2.selectedIndex = 3;
        var boxprop = BasePanelManager.CreatePanel<BoxPropPanel>("BoxPropPanel", 0f);
        boxprop.SetProp(Singleton<BoxSystem>.GetInstance().OpenVipBox());
        Singleton<VipSystem>.GetInstance().OpenBox = true;
        m_huodong.m_Huodong_main_1.m_n42.m_Huodong_main_vipban_03.m_n12.visible = false;
    }

    private void OnOpenVipClick()
    {
        AudioManager.Instance.Play(141);
        // Starts payment for goods id 1137; only a successful payment calls BuyVipSuccess, and no
        // failure callback is passed.
        SDKMannger.Instance.SetPayFunc(BuyVipSuccess, null, 1137);
    }

    private void BuyVipSuccess()
    {
        UMengMannger.Instance.BuyADVip();
        // IsVip must be set before InitVipFace so the redraw takes the member branch; the trial
        // boat then becomes the player's boat in use.
        Singleton<PlayerInfoSystem>.GetInstance().IsVip = true;
        InitVipFace();
        Singleton<PlayerInfoSystem>.GetInstance().UsingMotor = Singleton<VipSystem>.GetInstance().TryBoat;
        var prompt = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", 0f);
        prompt.SetPrompt("恭喜您获得了vip哦~");
    }
    #endregion

    #region 页签切换
    /// <summary>
    /// Each tab handler selects its page, plays the click sound and records the index in
    /// logbeforeIndex.
    /// </summary>
    private void onClickFristPay()
    {
        AudioManager.Instance.Play(141);
        _UIController.selectedIndex = 9;
        logbeforeIndex = 1;
    }

    private void onClickSevenDayLogin()
    {
        _UIController.selectedIndex = 1;
        AudioManager.Instance.Play(141);
        InitSevenLogin();
        logbeforeIndex = 0;
    }

    private void onClickSevenDay()
    {
        _UIController.selectedIndex = 2;
        AudioManager.Instance.Play(141);
        // The SDK state calls here pass an empty string or false when the tab is opened; the real
        // progress lists are sent after claims.
        SDKMannger.setAcivitySevenReward(string.Empty);
        logbeforeIndex = 2;
    }

    private void onClickSignedReward()
    {
        _UIController.selectedIndex = 3;
        AudioManager.Instance.Play(141);
        SDKMannger.setAcivitySign(string.Empty);
        if (signItemanimal != null)
        {
            signItemanimal.Play();
        }
        logbeforeIndex = 3;
    }

    private void onClickPackage()
    {
        _UIController.selectedIndex = 4;
        AudioManager.Instance.Play(141);
        SDKMannger.setAcivityBuyPack(false);
        logbeforeIndex = 4;
    }

    private void onClickCDK()
    {
        _UIController.selectedIndex = 5;
        AudioManager.Instance.Play(141);
        SDKMannger.setAcivityExchange(false);
        logbeforeIndex = 5;
    }

    private void onClickAcivityTask()
    {
        _UIController.selectedIndex = 6;
        AudioManager.Instance.Play(141);
        SDKMannger.setAcivityTask(string.Empty);
        logbeforeIndex = 6;
    }

    /// <summary>
    /// Returns from the notice page to the last activity page and replays the seven-day login
    /// highlight if one is set.
    /// </summary>
    private void onClickDailyAcivity()
    {
        AudioManager.Instance.Play(141);
        m_huodong.m_Huodong_main_1.m_c2.selectedIndex = logbeforeIndex;
        if (_sevenlogTransotion != null)
        {
            _sevenlogTransotion.Play();
        }
    }

    private void onClickGameNitice()
    {
        AudioManager.Instance.Play(141);
        m_huodong.m_Huodong_main_1.m_c2.selectedIndex = 7;
    }
    #endregion

    /// <summary>
    /// Completion callback of the close animation: closes the panel, runs the registered close
    /// callbacks, closes the banner ad and releases the 3D model view.
    /// </summary>
    private void ClosePanel()
    {
        OnClosePanel(0f);
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
        SDKMannger.Instance.onCloseBannerAD();
        if (m_motorModel != null)
        {
            m_motorModel.Dispose();
        }
    }

    /// <summary>
    /// Builds the pages that ViewInit shows at once; the pack and task pages are built elsewhere.
    /// </summary>
    private void InitAcivityData()
    {
        InitSevenLogin();
        InitSevenReward(true);
        InitSignReward(true);
        InitFirstPay();
    }

    /// <summary>
    /// An empty code returns false; any other code is parsed as an int, so a non-numeric code
    /// throws, and it must be a key of m_GameItem.
    /// </summary>
    private bool IsItemHava(string _id)
    {
        if (_id == string.Empty)
            return false;
        if (ReadXml.Instance.m_GameItem.ContainsKey(int.Parse(_id)))
            return true;
        return false;
    }

    /// <summary>
    /// Needs either an explicit list or an entry in rewardList for type. Example: a list of 10 of
    /// some item plus role 701002 gives roleMotorId [701002] and one ordinary item, so
    /// FishPropPanel opens and its close starts GetOtherAcivityProp for the role. A list holding
    /// only roles or boats skips the panel and goes straight to the chain.
    /// </summary>
    private void getRewardShow(GameAcivityType type, List<PropsInfo> _list = null)
    {
        if (_list != null)
        {
            List<PropsInfo> _showlist = getPropsInfoList(_list);
            roleMotorIndex = 0;
            if (_showlist.Count > 0)
            {
                FishPropPanel _fishloading = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
                // The panel receives the full list, roles and boats included, while the filtered
                // list only decides whether the panel is opened.
                _fishloading.SetProp(_list, string.Empty);
                _fishloading.SetCloseCallBack(GetOtherAcivityProp);
            }
            else
            {
                GetOtherAcivityProp();
            }
        }
        else if (rewardList[type].Count <= 0)
        {
            // An empty stored list means the reward for this type was already taken today.
            var prompt = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5f);
            prompt.SetPrompt("小主，今天您已经领取过了哦！");
        }
        else
        {
            // Same flow as the explicit-list branch, using the list that the Init method stored
            // for this type.
            roleMotorIndex = 0;
            List<PropsInfo> _showlist = getPropsInfoList(rewardList[type]);
            if (_showlist.Count > 0)
            {
                FishPropPanel _fishloading = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
                _fishloading.SetProp(rewardList[type], string.Empty);
                _fishloading.SetCloseCallBack(GetOtherAcivityProp);
            }
            else
            {
                GetOtherAcivityProp();
            }
        }
    }

    //分出角色和摩托艇，返回其余道具
    private List<PropsInfo> getPropsInfoList(List<PropsInfo> _list)
    {
        // Replaces roleMotorId with a new list on every call, so a new reward run starts from a
        // clean queue. Null entries and empty codes are skipped; other codes are parsed as ints.
        roleMotorId = new List<int>();
        List<PropsInfo> _proplist = new List<PropsInfo>();
        for (int i = 0; i < _list.Count; i++)
        {
            if (_list[i] == null || _list[i].propsCode == string.Empty)
                continue;
            // Boat ids are checked before role ids, so a code present in both tables is queued
            // once and treated as a boat here.
            if (ReadXml.Instance.m_motorboat.ContainsKey(int.Parse(_list[i].propsCode)))
            {
                roleMotorId.Add(int.Parse(_list[i].propsCode));
            }
            else if (ReadXml.Instance.m_Role.ContainsKey(int.Parse(_list[i].propsCode)))
            {
                roleMotorId.Add(int.Parse(_list[i].propsCode));
            }
            else
            {
                _proplist.Add(_list[i]);
            }
        }
        return _proplist;
    }

    /// <summary>
    /// Takes the tab out of the list, moves the page controller back to 0 and hides the button.
    /// </summary>
    private void RemoveListButton(GList _list, GObject p_t)
    {
        _list.RemoveChild(p_t);
        m_huodong.m_Huodong_main_1.m_c2.selectedIndex = 0;
        p_t.visible = false;
    }

    #region 七日签到
    private void InitSevenLog()
    {
        m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_Open_08.onClick.Add(onClickSevenLogGetReward);
        m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_Open_07.onClick.Add(onClickSevenLogRepair);
    }

    /// <summary>
    /// Rebuilds the seven-day login list from SevenDaySystem. Per item, GOT maps to controller
    /// index 2, NOTGET to 0 (with a click handler and looping highlight), REPAIR to 1 and DayNot to
    /// 3. Old rows are disposed first so repeated calls do not duplicate them.
    /// </summary>
    public void InitSevenLogin()
    {
        var _sevelogin = m_huodong.m_Huodong_main_1.m_Huodong_main_qr;
        //清空列表
        GObject[] ob = _sevelogin.m_list_jiangli.GetChildren();
        for (int i = 0; i < ob.Length; i++)
        {
            ob[i].Dispose();
        }
        _sevenlogTransotion = null;
        List<SevenDayData> data = Singleton<SevenDaySystem>.GetInstance().GetPropInfo();
        // Defaults to the nothing-to-claim view; any NOTGET day below switches it to 0.
        m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c1.selectedIndex = 1;
        for (int i = 0; i < data.Count; i++)
        {
            var p = UI_Denglu_button1.CreateInstance();
            switch (data[i].m_type)
            {
                case SevenPropType.GOT:
                    p.m_c1.selectedIndex = 2;
                    break;
                case SevenPropType.NOTGET:
                    p.m_c1.selectedIndex = 0;
                    p.m_t0.Play();
                    // Keeps the highlight of the last NOTGET item, which onClickDailyAcivity
                    // replays.
                    _sevenlogTransotion = p.m_t0;
                    p.onClick.Add(onClickSevenLogGetReward);
                    m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c1.selectedIndex = 0;
                    break;
                case SevenPropType.REPAIR:
                    p.m_c1.selectedIndex = 1;
                    break;
                case SevenPropType.DayNot:
                    p.m_c1.selectedIndex = 3;
                    break;
            }
            Game_Item ii = Singleton<ItemSystem>.GetInstance().GetItemInfo(data[i].propInfo.itemid);
            // Day labels come from the 1-based day entry, so row i uses day i + 1.
            Game_Land land = Singleton<SevenDaySystem>.GetInstance().GetPropInfo(i + 1);
            p.m_Shop_usually_04.text = land.landday;
            p.m_Shop_usually_03.text = "X " + land.landboxnum.ToString();
            p.m_Shop_usually_02.url = UIPackage.GetItemURL("Main", ii.item_icon);

            _sevelogin.m_list_jiangli.AddChild(p);
        }


        // -1 from NeedRepair selects the no-repair view; otherwise the repair cost from
        // GetRepairRes is shown when present.
        if (Singleton<SevenDaySystem>.GetInstance().NeedRepair() == -1)
            m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c2.selectedIndex = 1;
        else
        {
            m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c2.selectedIndex = 0;
            var repirRes = Singleton<SevenDaySystem>.GetInstance().GetRepairRes();
            if (repirRes != null)
                m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_Open_07.m_font_num.text = repirRes.itemnum.ToString();
        }

        if (Singleton<SevenDaySystem>.GetInstance().CanGet())
            _buttonsevenlog.m_c1.selectedIndex = 1;  //可以领取奖励
        else
            _buttonsevenlog.m_c1.selectedIndex = 0;

        // The role id comes from game constant 12; m_c3 shows whether the player already owns that
        // role.
        int icon_id=ReadXml.Instance.m_GameConstant[12].parameter;
        if (Singleton<RoleSystem>.GetInstance().RoleIsHave(icon_id))
            m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c3.selectedIndex = 1;
        else
            m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c3.selectedIndex = 0;


    }

    /// <summary>
    /// GetProp returns null when nothing can be taken today. On success the prop panel closes into
    /// GetOtherSevenProp, and the list and summary view are rebuilt at once.
    /// </summary>
    private void onClickSevenLogGetReward()
    {
        AudioManager.Instance.Play(141);
        var p = Singleton<SevenDaySystem>.GetInstance().GetProp();
        // Runs before the null check, so the streak label updates even when the claim is refused.
        SetDayFont();
        if (p == null)
        {
            var prompt = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5f);
            prompt.SetPrompt("小主，今天您已经领取过了哦！");
        }
        else
        {
            var fishloading = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            fishloading.SetProp(p);
            fishloading.SetCloseCallBack(GetOtherSevenProp);
            InitSevenLogin();
            SetFaceInfo();
        }
    }

    /// <summary>
    /// RepireProp returns null when the diamonds are short; otherwise the repaired day's prop is
    /// shown and the list rebuilt.
    /// </summary>
    private void onClickSevenLogRepair()
    {
        AudioManager.Instance.Play(141);
        var p = Singleton<SevenDaySystem>.GetInstance().RepireProp();
        if (p == null)
        {
            var prompt = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5f);
            prompt.SetPrompt("小主，您的小钻石不够哟！补签未遂...");
        }
        else
        {
            var fishloading = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            fishloading.SetProp(p);
            fishloading.SetCloseCallBack(GetOtherSevenProp);
            InitSevenLogin();
        }
    }

    /// <summary>
    /// Shows the login streak capped at 3: a streak of 5 reads "3/3", a streak of 2 reads "2/3".
    /// </summary>
    private void SetDayFont()
    {
        int day = Singleton<SevenDaySystem>.GetInstance().GetLinkDay();
        day = day > 3 ? 3 : day;
        m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_huodong_button_anjila.m_font_day.text = day.ToString() + "/3";
    }

    private void SetFaceInfo()
    {
        if (Singleton<SevenDaySystem>.GetInstance().CanGet())
            m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c1.selectedIndex = 0;
        else
            m_huodong.m_Huodong_main_1.m_Huodong_main_qr.m_c1.selectedIndex = 1;
    }

    /// <summary>
    /// After a seven-day prop panel closes, a streak of 3 or more unlocks the constant-12 role if
    /// it is not owned yet, shows its model and rebuilds the login list when that view closes.
    /// </summary>
    private void GetOtherSevenProp()
    {
        int icon_id = ReadXml.Instance.m_GameConstant[12].parameter;
        if (Singleton<SevenDaySystem>.GetInstance().GetLinkDay() >= 3 && !Singleton<RoleSystem>.GetInstance().RoleIsHave(icon_id))
        {
            Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(icon_id);
            var model_show = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            model_show.SetModel(icon_id);
            model_show.SetCloseCallBack(InitSevenLogin);
            HaveAngle();
        }
    }

    /// <summary>
    /// Handles one queued role or boat per call and is passed again as the close callback of the
    /// panel it opens, so the queue is walked one panel at a time. It stops when the queue is empty
    /// or fully walked.
    /// </summary>
    private void GetOtherAcivityProp()
    {
        if (roleMotorId.Count <= 0||roleMotorIndex>=roleMotorId.Count)
            return;
        int icon_id=roleMotorId[roleMotorIndex];
        // An id of -1 ends the chain without advancing the index.
        if (icon_id == -1)
            return;
        //角色获取
        if (ReadXml.Instance.m_Role.ContainsKey(icon_id))
        {
            // An already owned role is turned into its unlock cost item (unlock_res times
            // unlock_count) and shown in a prop panel instead of unlocking it again; boats below
            // get the same treatment from their own table.
            if (Singleton<RoleSystem>.GetInstance().RoleIsHave(icon_id))
            {
                //不能获得奖励的时候
                // 钻石增加
                role _data = ReadXml.Instance.m_Role[icon_id];
                List<PropsInfo> _itemlist = new List<PropsInfo>();
                PropsInfo _pinfo = new PropsInfo();
                _pinfo.propsCode = _data.unlock_res.ToString();
                _pinfo.propsNum = _data.unlock_count;

                _itemlist.Add(_pinfo);
                // 界面显示增加钻石
                FishPropPanel _fishloading = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
                _fishloading.SetProp(_itemlist,"角色已拥有，奖励钻石");
                _fishloading.SetCloseCallBack(GetOtherAcivityProp);
            }
            else
            {
                Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(icon_id);
                var model_show = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
                model_show.SetModel(icon_id);
                model_show.SetCloseCallBack(GetOtherAcivityProp);
                HaveAngle();
            }
        }
        //摩托艇获取
        else if (ReadXml.Instance.m_motorboat.ContainsKey(icon_id))
        {
            if (Singleton<MotorSystem>.GetInstance().MotorIsHave(icon_id))
            {
                //不能获得奖励的时候
                // 钻石增加
                motorboat moto_data = ReadXml.Instance.m_motorboat[icon_id];
                List<PropsInfo> _itemlist = new List<PropsInfo>();
                PropsInfo _pinfo = new PropsInfo();
                _pinfo.propsCode = moto_data.unlock_res.ToString();
                _pinfo.propsNum = moto_data.unlock_count;

                _itemlist.Add(_pinfo);
                // 界面显示增加钻石
                FishPropPanel _fishloading = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
                _fishloading.SetProp(_itemlist, "角色已拥有，奖励钻石");
                _fishloading.SetCloseCallBack(GetOtherAcivityProp);
            }
            else
            {
                Singleton<MotorSystem>.GetInstance().OpenMotorOnOnce(icon_id);
                var model_show = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
                model_show.SetModel(icon_id);
                model_show.SetCloseCallBack(GetOtherAcivityProp);
                HaveAngle();
            }
        }
        // The index advances right after the panel is opened; the panel's close callback fires
        // later, so the next call already sees the next id.
        roleMotorIndex++;
    }

    private void HaveAngle()
    {
    }

    #endregion

    #region 七日奖励
    /// <summary>
    /// Builds the seven-day reward rows from acivityData.welfareinfo. The row for currentDay, if
    /// not claimed today, gets state 2 and its items are stored in rewardList; other rows use the
    /// saved state. The tab lights up only when such a row exists.
    /// </summary>
    public void InitSevenReward(bool IsResetData = true)
    {
        if (IsResetData)
        {
            GObject[] ob = m_huodong.m_Huodong_main_1.m_list_fuli.GetChildren();
           for (int i = 0; i < ob.Length; i++)
           {
               ob[i].Dispose();
           }
        }
       
        logAcivityData _acivitydata = null;
        _acivitydata = getLogAcivity();

        // Without server data the tab is removed and nothing is built.
        if (acivityData == null)
        {
            RemoveListButton(m_huodong.m_Huodong_main_1.m_buttonlist, _buttonsevenReward);
            return;
        }
        WelfAreInfo _info = acivityData.welfareinfo;
        bool _IsReward = false;
        for (int i = 0; i < _info.getRewardList().Count; i++)
        {
            RewardMsg _bestitem = _info.getRewardList()[i];

            // Rows and the claimable flag are set only inside this branch, so with IsResetData
            // false no rows are built and the tab button is set to state 0.
            if (IsResetData)
            {
                UI_Huodong_main_fl _item = UI_Huodong_main_fl.CreateInstance();
                _item.m_Open_08.onClick.Add(onClickGetSevenReward);
                _item.m_font_qiandao.text = (i + 1).ToString();    // 天数加载
                // 清空道具
                GObject[] ob2 = _item.m_iem_list.GetChildren();
                for (int j = 0; j < ob2.Length; j++)
                {
                    ob2[j].Dispose();
                }
                //填入道具数据
                for (int j = 0; j < _bestitem.getPropsinfoList().Count; j++)
                {
                    PropsInfo _pinfo = _bestitem.getPropsinfoList()[j];
                  
                    // Items that are null, have count 0 or an unknown code are left out of the row
                    // but stay in the stored reward list.
                    if (_pinfo == null || _pinfo.propsNum == 0 || !IsItemHava(_pinfo.propsCode))
                        continue;
                    Game_Item _gameitem = ReadXml.Instance.m_GameItem[int.Parse(_pinfo.propsCode)];

                    UI_Huodong_main_item _itemdata = UI_Huodong_main_item.CreateInstance();
                    _itemdata.m_font_num_01.text = _pinfo.propsNum.ToString();
                    _itemdata.m_zzq_jl_01.url = UIPackage.GetItemURL("Main", _gameitem.item_icon);
                    _item.m_iem_list.AddChild(_itemdata);
                }

                //设置按钮
                m_huodong.m_Huodong_main_1.m_list_fuli.AddChild(_item);
                if (i < _acivitydata.logsvenrewarddata.sevenRewardList.Count)
                {
                    int _type = _acivitydata.logsvenrewarddata.sevenRewardList[i];
                    // Claimable means this row is today's position in the sequence and the last
                    // claim was not on the current day.
                    if (i == _acivitydata.logsvenrewarddata.currentDay && !Tools.IsCurrentDay(_acivitydata.logsvenrewarddata.getRewardTime))
                    {
                        _item.m_c1.selectedIndex = 2;
                        rewardList[GameAcivityType.GameAcivityType_SevenReward] = new List<PropsInfo>();
                        rewardList[GameAcivityType.GameAcivityType_SevenReward] = _bestitem.getPropsinfoList();

                        _IsReward = true;
                    }
                    else
                    {
                        // Other rows show the state saved in sevenRewardList.
                        _item.m_c1.selectedIndex = _type;
                    }
                }
            }
         
        }

        if (_IsReward)
        {
            _buttonsevenReward.m_c1.selectedIndex = 1;
        }
        else
        {
            _buttonsevenReward.m_c1.selectedIndex = 0;
        }
    }
    
    /// <summary>
    /// Claims today's seven-day reward if it was not taken today and days remain, then always
    /// reports the per-day claimed flags to the SDK.
    /// </summary>
    public void onClickGetSevenReward()
    {
        AudioManager.Instance.Play(141);
        logAcivityData _acivitydata = getLogAcivity();

        // currentDay must still be inside sevenRewardList; once it reaches the end nothing more is
        // granted.
        if (!Tools.IsCurrentDay(_acivitydata.logsvenrewarddata.getRewardTime) && _acivitydata.logsvenrewarddata.currentDay < _acivitydata.logsvenrewarddata.sevenRewardList.Count)
        {
            _acivitydata.logsvenrewarddata.getRewardTime = System.DateTime.Now.Ticks;
            _acivitydata.logsvenrewarddata.sevenRewardList[_acivitydata.logsvenrewarddata.currentDay] = 0;
            _acivitydata.logsvenrewarddata.currentDay++;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            // The rebuild runs before getRewardShow; rewardList still holds the day's items
            // because the rebuild only overwrites the entry when a day is claimable.
            InitSevenReward();
            getRewardShow(GameAcivityType.GameAcivityType_SevenReward);
        }

        // Saved state 0 means claimed and is reported as 1, every other state as 0; for example
        // [0, 2, 2] is sent as [1, 0, 0].
        List<int> _testshow = new List<int>();
        for (int i = 0; i < _acivitydata.logsvenrewarddata.sevenRewardList.Count; i++)
        {
            int _type = _acivitydata.logsvenrewarddata.sevenRewardList[i];
            if (_type == 0)
            {
                _testshow.Add(1);
            }
            else
            {
                _testshow.Add(0);
            }
        }
        SDKMannger.setAcivitySevenReward(Tools.ObjectToJson(_testshow));
    }
    #endregion

    #region 签到
    /// <summary>
    /// Builds the monthly sign-in grid from acivityData.reportinfo and the saved sign log, works
    /// out each day's display state, sets the summary view for the current day and lights the tab
    /// when today's reward is open.
    /// </summary>
    public void InitSignReward(bool IsResetData = true)
    {
        if (acivityData == null)
        {
            RemoveListButton(m_huodong.m_Huodong_main_1.m_buttonlist, _buttonsignreward);
            return;
        }

        if (IsResetData)
        {
            GObject[] ob = m_huodong.m_Huodong_main_1.m_Huodong_main_qd.m_list_jl.GetChildren();
            for (int i = 0; i < ob.Length; i++)
            {
                ob[i].Dispose();
            }
        }

        logAcivityData _acivitydata = getLogAcivity();  //玩家本地数据
        logSignRewardData _signlogdata = _acivitydata.logsignrewarddata;
        var m_qiandao = m_huodong.m_Huodong_main_1.m_Huodong_main_qd;
        // Repair price grows with repairs done: 4 diamonds per earlier repair, so after 2 repairs
        // the label reads 8.
        m_qiandao.m_buttonrepair.m_font_num.text = (_signlogdata.currentRepairTime * 4).ToString();
        //算出两次登陆的时间间隔
        if (_acivitydata.logsignrewarddata.getRewardTime != 0)
        {
            // Days skipped since the last claim are added to currentDay: whole days elapsed minus
            // one, not below 0. A claim 3 days and some hours ago adds 2; a claim yesterday adds
            // 0.
            TimeSpan _timespan = new TimeSpan(DateTime.Now.Ticks - _acivitydata.logsignrewarddata.getRewardTime);
            int _day = _timespan.Days - 1;
            if (_day < 0)
                _day = 0;
            _acivitydata.logsignrewarddata.currentDay += _day;
            // Reaching day 30 starts a fresh sign-in record and saves it.
            if (_acivitydata.logsignrewarddata.currentDay >= 30)
            {
                _acivitydata.logsignrewarddata = new logSignRewardData();
                _acivitydata.logsignrewarddata.ResetlogSignRewardData(); //清空签到的内容
                _signlogdata = _acivitydata.logsignrewarddata;
                GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            }
        }

        int _currentDay = _acivitydata.logsignrewarddata.currentDay;
        ReportInfo _report = acivityData.reportinfo;
        bool IsNowDay = true;
        int temptype = 0;     //记录是否是过期的签到
        bool IsReward = false;
        // Rows whose first item is null are skipped entirely, with no click handler or state.
        for (int i = 0; i < _report.getSignRewardList().Count; i++)
        {
            RewardMsg _bestitem = _report.getSignRewardList()[i];
            UI_Huodong_main_JL _item = UI_Huodong_main_JL.CreateInstance();
            if (_bestitem.getPropsinfoList().Count > 0)
            {
                PropsInfo _pinfo = _bestitem.getPropsinfoList()[0];
                if (_pinfo == null)
                    continue;
                // Keeps the per-day list at 31 entries at most across repeated rebuilds.
                if (_signallrewardlist.Count < 31)
                {
                    _signallrewardlist.Add(_pinfo);
                }
                // A row is added to the grid only for a known item with a non-zero count, but it
                // still gets its handlers and state below.
                if (IsItemHava(_pinfo.propsCode) && _pinfo.propsNum != 0)
                {
                    Game_Item _gameitem = ReadXml.Instance.m_GameItem[int.Parse(_pinfo.propsCode)];
                    _item.m_zzq_jl_01.url = UIPackage.GetItemURL("Main", _gameitem.item_icon);
                    _item.m_font_num_01.text = _pinfo.propsNum.ToString();

                    m_qiandao.m_list_jl.AddChild(_item);
                }
            }

            // onClickItemData reads the "day,state" string stored in the row's data below.
            _item.onClick.Add(onClickItemData);
            if (i < _signlogdata.signRewardList.Count)
            {
                int _type = _signlogdata.signRewardList[i];
                // Today's open day: state 4, looping highlight, claim handler and the day's items
                // stored for getRewardShow.
                if (i == _signlogdata.currentDay && !Tools.IsCurrentDay(_signlogdata.getRewardTime))
                {

                    temptype = 4;
                    IsReward = true;
                    rewardList[GameAcivityType.GameAcivityType_SignReward] = new List<PropsInfo>();
                    rewardList[GameAcivityType.GameAcivityType_SignReward] = _bestitem.getPropsinfoList();

                    _item.m_t0.Play();
                    signItemanimal = _item.m_t0;

                    _item.onClick.Add(onClickGetSignReward);
                }
                else if (i == _signlogdata.currentDay && Tools.IsCurrentDay(_signlogdata.getRewardTime))
                {
                    // Today's day was already claimed, so currentDay already points at the next
                    // day; _currentDay steps back so the summary shows the day just claimed.
                    // Example: claiming day index 4 moves currentDay to 5, and the summary shows
                    // index 4.
                    temptype = 0;
                    _currentDay--;
                    signItemanimal = null;
                }
                else if (_signlogdata.currentDay < i)
                {
                    temptype = 0;
                    signItemanimal = null;
                }
                else if (_signlogdata.currentDay > i && i < _signlogdata.signRewardList.Count && IsNowDay && _type == 3)
                {
                    // Only the first past day with saved state 3 becomes repairable (state 2);
                    // IsNowDay blocks later ones in the same pass.
                    temptype = 2;
                    IsNowDay = false;
                    signItemanimal = null;
                }
                else
                {
                    temptype = _type;
                    signItemanimal = null;
                }

                //设置按钮ButtonData
                _item.data = i.ToString() + "," + temptype.ToString();
                _item.m_c1.selectedIndex = temptype;
                // Rebuilds overwrite earlier entries, so the dictionary holds the latest state for
                // each day.
                if (dic_buttonType.ContainsKey(i))
                {
                    dic_buttonType[i] = temptype;
                }
                else
                    dic_buttonType.Add(i, temptype);
            }
        }

        // Summary view: 4 shows the claim button (0), 2 the repair button (1), anything else or an
        // unknown day the plain view (2).
        if (dic_buttonType.ContainsKey(_currentDay))
        {
            int _typetemp = dic_buttonType[_currentDay];
            if (_typetemp == 4)
                m_qiandao.m_c1.selectedIndex = 0;
            else if (_typetemp == 2)
            {
                m_qiandao.m_c1.selectedIndex = 1;
            }
            else
            {
                m_qiandao.m_c1.selectedIndex = 2;
            }
        }
        else
        m_qiandao.m_c1.selectedIndex = 2;
        // The summary panel shows the day label and reward of the current day.
        onSetDayData(_currentDay);

        if (IsReward)
        {
            _buttonsignreward.m_c1.selectedIndex = 1;
        }
        else
        {
            _buttonsignreward.m_c1.selectedIndex = 0;
        }
    }

    private void InitSignButton()
    {
        var m_qiandao = m_huodong.m_Huodong_main_1.m_Huodong_main_qd;
        m_qiandao.m_buttonrepair.onClick.Add(onClickGetRepairSignReward);
        m_qiandao.m_buttongetreward.onClick.Add(onClickGetSignReward);
    }

    /// <summary>
    /// Row click: data must hold "day,state"; otherwise it returns. The summary view follows the
    /// same state mapping as InitSignReward, and days beyond the stored list are ignored.
    /// </summary>
    private void onClickItemData(EventContext context)
    {
        string _temp = ((GObject)context.sender).data.ToString();
        string[] _data = _temp.Split(new char[] { ',' });
        if (_data.Length < 2)
            return;
        int _index = int.Parse(_data[0]);
        int _type = int.Parse(_data[1]);
        AudioManager.Instance.Play(141);
        var _ceshi = m_huodong.m_Huodong_main_1.m_Huodong_main_qd;
        if (_index < _signallrewardlist.Count)
        {
            if (_type == 4)
            {
                _ceshi.m_c1.selectedIndex = 0;
                 signItemanimal = null;
            }
            else if (_type == 2)
                _ceshi.m_c1.selectedIndex = 1;
            else
                _ceshi.m_c1.selectedIndex = 2;

            onSetDayData(_index);
        }
    }
    // 每日签到领取按钮
    private void onClickGetSignReward()
    {
        // Applies the skipped-day gap, then claims today's sign-in if not yet taken, and always
        // reports the day states to the SDK.
        AudioManager.Instance.Play(141);
        logAcivityData _acivitydata = getLogAcivity();
        int _day = 1;

        // Same gap rule as InitSignReward, clamped so currentDay never goes below 0; _day keeps
        // its value 1 only when there was no earlier claim, and it is not used after this block.
        if (_acivitydata.logsignrewarddata.getRewardTime != 0)
        {
            //算出两次登陆的时间间隔
            TimeSpan _timespan = new TimeSpan(DateTime.Now.Ticks - _acivitydata.logsignrewarddata.getRewardTime);
            _day = _timespan.Days - 1;
            if (_day < 0)
                _day = 0;
            _acivitydata.logsignrewarddata.currentDay += _day;

            if (_acivitydata.logsignrewarddata.currentDay < 0)
                _acivitydata.logsignrewarddata.currentDay = 0;
        }

        // Claim: record now as the claim time, mark the current day as 1, advance, save, show the
        // stored reward and rebuild the grid.
        if (!Tools.IsCurrentDay(_acivitydata.logsignrewarddata.getRewardTime))
        {
            _acivitydata.logsignrewarddata.getRewardTime = System.DateTime.Now.Ticks;
            // currentDay must be inside signRewardList for this write.
            _acivitydata.logsignrewarddata.signRewardList[_acivitydata.logsignrewarddata.currentDay] = 1;
            _acivitydata.logsignrewarddata.currentDay++;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            getRewardShow(GameAcivityType.GameAcivityType_SignReward);
            InitSignReward(true);
        }

        // Report mapping: saved 1 becomes 1; a 3 before currentDay or a 2 becomes 2; everything
        // else becomes 0.
        List<int> signType = new List<int>();
        for (int i = 0; i < _acivitydata.logsignrewarddata.signRewardList.Count;i++ )
        {
            int _type = _acivitydata.logsignrewarddata.signRewardList[i];
            if (_type == 1)
            {
                signType.Add(1);
            }
            else if (_type == 3 && _acivitydata.logsignrewarddata.currentDay > i)
            {
                signType.Add(2);
            }
            else if (_type == 2)
            {
                signType.Add(2);
            }
            else
            {
                signType.Add(0);
            }
        }

        SDKMannger.setAcivitySign(Tools.ObjectToJson(signType));
    }

    /// <summary>
    /// Repairs the earliest missed day before the gap-adjusted current day, charging diamonds, then
    /// reports the day states as in onClickGetSignReward.
    /// </summary>
    private void onClickGetRepairSignReward()
    {
        AudioManager.Instance.Play(141);
        logAcivityData _acivitydata = getLogAcivity();
        logSignRewardData _signlogdata = _acivitydata.logsignrewarddata;
        List<PropsInfo> _proprewardlist = null;
        int temp_currentday = 0;

        //算出两次登陆的时间间隔
        TimeSpan _timespan = new TimeSpan(DateTime.Now.Ticks - _acivitydata.logsignrewarddata.getRewardTime);
        int _day = _timespan.Days - 1;
        if (_day < 0)
            _day = 0;
        int currentDayTemp = _signlogdata.currentDay + _day;

        // Scans days before currentDayTemp and takes the first one saved as 3; the scan stops at
        // the first day not before it.
        for (int i = 0; i < _signlogdata.signRewardList.Count; i++)
        {
            if (i < currentDayTemp)
            {
                if (_signlogdata.signRewardList[i] == 3)
                {
                    _proprewardlist = new List<PropsInfo>();
                    _proprewardlist = acivityData.reportinfo.getSignRewardList()[i].getPropsinfoList();
                    temp_currentday = i;
                    break;
                }
            }
            else
                break;
        }

        if (_proprewardlist != null)
        {
            // Cost is currentRepairTime times 4, e.g. 8 diamonds when the counter is 2; each
            // successful repair raises the counter.
            int repairCost = _signlogdata.currentRepairTime * 4;
            if (!SystemTools.MoneyEnough(MoneyType.DIAMOND, repairCost))
            {
                var prompt = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -5f);
                prompt.SetPrompt("小主，您的小钻石不够哟！补签未遂...");
                // With too few diamonds nothing is charged or saved, and the SDK report below is
                // skipped.
                return;
            }
            SystemTools.MoneyIsGone(MoneyType.DIAMOND, repairCost);
            getRewardShow(GameAcivityType.GameAcivityType_SignReward, _proprewardlist);

            _signlogdata.signRewardList[temp_currentday] = 1;
            _signlogdata.currentRepairTime++;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitSignReward(true);
        }
        List<int> signType = new List<int>();
        for (int i = 0; i < _acivitydata.logsignrewarddata.signRewardList.Count; i++)
        {
            int _type = _acivitydata.logsignrewarddata.signRewardList[i];
            if (_type == 1)
            {
                signType.Add(1);
            }
            else if (_type == 3 && _acivitydata.logsignrewarddata.currentDay > i)
            {
                signType.Add(2);
            }
            else if (_type == 2)
            {
                signType.Add(2);
            }
            else
            {
                signType.Add(0);
            }
        }
        SDKMannger.setAcivitySign(Tools.ObjectToJson(signType));
    }

    /// <summary>
    /// Sets the day label (index + 1) and, for a known item, the icon and "X" count from
    /// _signallrewardlist; out-of-range or unknown entries leave the previous icon and count.
    /// </summary>
    private void onSetDayData(int index)
    {
        var m_qiandao = m_huodong.m_Huodong_main_1.m_Huodong_main_qd;
        m_qiandao.m_font_day.text = (index + 1).ToString();
        if (index < _signallrewardlist.Count)
        {
            PropsInfo _pinfo = _signallrewardlist[index];
            if (IsItemHava(_pinfo.propsCode))
            {
                Game_Item _gameitem = ReadXml.Instance.m_GameItem[int.Parse(_pinfo.propsCode)];
                m_qiandao.m_zzq_jl_01.url = UIPackage.GetItemURL("Main", _gameitem.item_icon);
                m_qiandao.m_font_jiangli.text = "X" + _pinfo.propsNum.ToString();
            }
        }
    }
    #endregion


    #region 首冲
    /*首冲相关*/
    public void InitFirstPay()
    {
        // Reads first-recharge gift 1103 and pairs its ';'-separated item ids and counts by
        // position, e.g. ids "a;b" with counts "10;2" give two entries. The count list must have
        // at least as many parts as the id list.
        var buy = ReadXml.Instance.m_allGift[1103];
        logAcivityData _acivitydata = getLogAcivity();
        List<PropsInfo> proplist = new List<PropsInfo>();
        var m_sc = m_huodong.m_Huodong_main_1.m_Huodong_main_sc;
        string[] _itemid = buy.goods_itemid.Split(new char[] { ';' });
        string[] _itemnum = buy.goods_num.Split(new char[] { ';' });
        for (int i = 0; i < _itemid.Length; i++)
        {
            PropsInfo _info = new PropsInfo();
            _info.propsCode = _itemid[i];
            _info.propsNum = int.Parse(_itemnum[i]);
            proplist.Add(_info);
        }
        m_sc.m_font_yuanjia.text = "原价:" + buy.goods_primecost.ToString() + "元";
        m_sc.m_font_xianjia.text = "现价:" + buy.goods_price.ToString() + "元";
        // Once RechargeData is RECHARGE the page and tab switch to the claim view, and the tab is
        // removed after the reward has been taken.
        if (Singleton<ShopSystem>.GetInstance().RechargeData == RechargeType.RECHARGE)
        {
            m_sc.m_c1.selectedIndex = 1;
            //删除列表
            _buttonfirstpay.m_c1.selectedIndex = 1;
            if (_acivitydata.logfristpaydata.IsBuy && _buttonfirstpay != null)
            {
                RemoveListButton(m_huodong.m_Huodong_main_1.m_buttonlist, _buttonfirstpay);
            }
        }
        else
        {
            m_sc.m_c1.selectedIndex = 0;
            _buttonfirstpay.m_c1.selectedIndex = 0;
        }

        // Stored on every call, so getRewardShow for first recharge always has this gift's items.
        rewardList[GameAcivityType.GameAcivityType_FirstPay] = proplist;
    }

    /// <summary>
    /// Claims the first-recharge gift once, and only after the recharge state is set; IsBuy is
    /// saved before the reward is shown.
    /// </summary>
    public void onClickBuyFristPay()
    {
        AudioManager.Instance.Play(141);
        if (Singleton<ShopSystem>.GetInstance().RechargeData != RechargeType.RECHARGE)
            return;
        logAcivityData _acivitydata = getLogAcivity();
        if (!_acivitydata.logfristpaydata.IsBuy)
        {
            _acivitydata.logfristpaydata.IsBuy = true;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            getRewardShow(GameAcivityType.GameAcivityType_FirstPay);
            InitFirstPay();

            // Selects the seven-day login tab button after the claim.
            _buttonsevenlog.selected = true;
            UMengMannger.Instance.playerBuyItem(1103, 101, 0);
        }
    }
    /// <summary>
    /// Opens the shop; when it closes, InitFirstPay runs again so a recharge made there switches
    /// the page to the claim view.
    /// </summary>
    private void onClickGotoShop()
    {
        AudioManager.Instance.Play(141);
        var shoppanel = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel");
        shoppanel.SetCloseCallBack(InitFirstPay);
    }
    #endregion

    #region CDK
    /* 包括:兑换码相关**************/
    public void onClickCDKGift()
    {
        // Sends the typed code to the SDK; the result comes back through onGetCDKGift.
        AudioManager.Instance.Play(141);
        string _cdk = m_huodong.m_Huodong_main_1.m_Huodong_main_dhm.m_font_lb_name.text;
        SDKMannger.onClickCDK(_cdk);
    }

    /// <summary>
    /// Entry point for the redeem result: flags the exchange and shows the returned items through
    /// the explicit-list path of getRewardShow.
    /// </summary>
    public void onGetCDKGift(List<PropsInfo> _propslist)
    {
        SDKMannger.setAcivityExchange(true);
        getRewardShow(GameAcivityType.GameAcivityType_CDK, _propslist);
    }
    #endregion

    #region packReward

    #region 礼包推荐
    /// <summary>
    /// Builds the two recommended packs from acivityData.packsinfo: loads images, binds buy
    /// buttons, shows saved purchase states and finds the store gift for each pack's role reward.
    /// The server pack list needs at least two entries.
    /// </summary>
    private void InitPackReward()
    {
        if (acivityData == null)
        {
            RemoveListButton(m_huodong.m_Huodong_main_1.m_buttonlist, _buttonpackreward);
            return;
        }

        var m_tuijian = m_huodong.m_Huodong_main_1.m_Huodong_main_lbtj;
        logAcivityData _acivitydata = null;
        _acivitydata = getLogAcivity();

        PacksInfo _packsinfo = acivityData.packsinfo;
        List<Packs> _packlist = acivityData.packsinfo.getPacksList();
        
        // Images load asynchronously, so the loaders fill in after this method returns, or stay as
        // they are if loading fails.
        StartCoroutine(gettexture(_packsinfo.packs1.propsImage, m_tuijian.m_Huodong_main_tj_01.m_zzq_lb));
        StartCoroutine(gettexture(_packsinfo.packs2.propsImage, m_tuijian.m_Huodong_main_tj_02.m_zzq_lb));
        StartCoroutine(gettexture(_packsinfo.packImage, m_tuijian.m_tuijiantupian));

        m_tuijian.m_Huodong_main_tj_01.m_Open_08.onClick.Add(onClickPack1);
        m_tuijian.m_Huodong_main_tj_02.m_Open_08.onClick.Add(onClickPack2);

        // Each button's data is its index in the server pack list; the click handlers copy it into
        // payindex.
        onSetButtonPackData(m_tuijian.m_Huodong_main_tj_01.m_Open_08, _packlist[0], 0);
        onSetButtonPackData(m_tuijian.m_Huodong_main_tj_02.m_Open_08, _packlist[1], 1);
        m_tuijian.m_Huodong_main_tj_01.m_Open_09.m_title_02.text = "已购买";
        m_tuijian.m_Huodong_main_tj_02.m_Open_09.m_title_02.text = "已购买";

        // Saved states 0 and 1 drive the buy or bought view of each pack.
        m_tuijian.m_Huodong_main_tj_01.m_c1.selectedIndex = _acivitydata.logpackrewarddata.buyPack1State;
        m_tuijian.m_Huodong_main_tj_02.m_c1.selectedIndex = _acivitydata.logpackrewarddata.buyPack2State;

        if (_acivitydata.logpackrewarddata.buyPack1State == 1 && _acivitydata.logpackrewarddata.buyPack2State == 1)   //礼包全部购买完成
        {
            if (_buttonpackreward != null)
            {
                _buttonpackreward.m_c1.selectedIndex = 0;
            }
        }
        else
        {
            if (_buttonpackreward != null)
            {
                _buttonpackreward.m_c1.selectedIndex = 1;
            }
        }
   
        //可能出现的服装ID
        for (int i = 0; i < _packlist[0].rewardmsg.getPropsinfoList().Count; i++)
        {
            PropsInfo _pinfo = _packlist[0].rewardmsg.getPropsinfoList()[i];
            if (_pinfo == null || _pinfo.propsCode == string.Empty || _pinfo.propsNum == 0)
                continue;
            // A role reward in the pack picks the store gift used for payment; if a pack holds
            // several roles, the last one wins.
            if (ReadXml.Instance.m_Role.ContainsKey(int.Parse(_pinfo.propsCode)))
            {
                Tools.setPackRoleList(int.Parse(_pinfo.propsCode));
                pack1Id = getpackId(int.Parse(_pinfo.propsCode));
            }
        }

        for (int i = 0; i < _packlist[1].rewardmsg.getPropsinfoList().Count; i++)
        {
            PropsInfo _pinfo = _packlist[1].rewardmsg.getPropsinfoList()[i];
            if (_pinfo == null || _pinfo.propsCode == string.Empty || _pinfo.propsNum == 0)
                continue;
            if (ReadXml.Instance.m_Role.ContainsKey(int.Parse(_pinfo.propsCode)))
            {
                Tools.setPackRoleList(int.Parse(_pinfo.propsCode));
                pack2Id = getpackId(int.Parse(_pinfo.propsCode));
            }
        }
    }

    /// <summary>
    /// Index 2 is labelled free; every other index shows the server price. The index is stored on
    /// the button for the click handler.
    /// </summary>
    private void onSetButtonPackData(UI_Open_08 _button, Packs _data, int index)
    {
        if (index == 2)
            _button.m_title_02.text = "免费领取";
        else
            _button.m_title_02.text = _data.propsPrice.ToString() + "元购买";
        _button.data = index;
    }

    /// <summary>
    /// Starts payment only when a store gift was found for this pack's role; otherwise the click
    /// just records payindex.
    /// </summary>
    private void onClickPack1(EventContext context)
    {
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        AudioManager.Instance.Play(141);
        payindex = _index;
        if (pack1Id != null)
            buyPackYes(pack1Id.goods_id, buyPack1PaySucessful);
    }

    /// <summary>
    /// On successful payment: show the pack's server rewards, save buyPack1State = 1 and rebuild
    /// the page. payindex must be a valid, non-negative index.
    /// </summary>
    private void buyPack1PaySucessful()
    {
        if (payindex < acivityData.packsinfo.getPacksList().Count && payindex != -1)
        {
            Packs _data = acivityData.packsinfo.getPacksList()[payindex];
            List<PropsInfo> _proprewardlist = new List<PropsInfo>();
            _proprewardlist = _data.rewardmsg.getPropsinfoList();
            getRewardShow(GameAcivityType.GameAcivityType_AcivityGift, _proprewardlist);
            logAcivityData _acivitydata = null;
            _acivitydata = getLogAcivity();
            _acivitydata.logpackrewarddata.buyPack1State = 1;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitPackReward();
            UMengMannger.Instance.playerBuyItem(pack1Id.goods_id, 104, pack1Id.goods_price);
        }
    }

    private void onClickPack2(EventContext context)
    {
        AudioManager.Instance.Play(141);
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        payindex = _index;
        if (pack2Id != null)
            buyPackYes(pack2Id.goods_id, buyPack2PaySucessful);
    }

    private void buyPack2PaySucessful()
    {
        if (payindex < acivityData.packsinfo.getPacksList().Count && payindex != -1)
        {
            Packs _data = acivityData.packsinfo.getPacksList()[payindex];
            List<PropsInfo> _proprewardlist = new List<PropsInfo>();
            _proprewardlist = _data.rewardmsg.getPropsinfoList();
            getRewardShow(GameAcivityType.GameAcivityType_AcivityGift, _proprewardlist);
            m_huodong.m_Huodong_main_1.m_Huodong_main_lbtj.m_Huodong_main_tj_02.m_c1.selectedIndex = 1;
            logAcivityData _acivitydata = null;
            _acivitydata = getLogAcivity();
            _acivitydata.logpackrewarddata.buyPack2State = 1;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitPackReward();
            UMengMannger.Instance.playerBuyItem(pack2Id.goods_id, 104, pack2Id.goods_price);
        }
    }

    /// <summary>
    /// Maps the role found in a recommended pack to its store gift through a fixed table. An
    /// unlisted role leaves the id at 0, which returns null unless the gift table has a key 0.
    /// </summary>
    private gift getpackId(int roleid)
    {
        int packid = 0;
        switch (roleid)
        {
            case 701002:
                packid = 1107;
                break;
            case 702002:
                packid = 1108;
                break;
            case 703002:
                packid = 1109;
                break;
            case 704002:
                packid = 1110;
                break;
            case 705002:
                packid = 1111;
                break;
            case 701003:
                packid = 1112;
                break;
            case 702003:
                packid = 1113;
                break;
        }
        if (ReadXml.Instance.m_allGift.ContainsKey(packid))
            return ReadXml.Instance.m_allGift[packid];
        return null;
    }

    #endregion

    #region 任务礼包

    //任务礼包数据
    private void InitPackTask(bool IsResetData = true)
    {
        // Builds the task-pack page. Saved progress is reset when a new round starts and marked
        // timed out when the server time is used up. Task rows show progress against each
        // condition, and the claim view opens once every task is done and some pack is still
        // unbought. The server pack list needs at least six entries.
        if (acivityData == null)
        {
            RemoveListButton(m_huodong.m_Huodong_main_1.m_buttonlist, _buttontaskreward);
            return;
        }
        logAcivityData _acivitydata = getLogAcivity();
        TaskInfo _taskinfo = acivityData.taskinfo;
        // A saved timed-out round with server time left means a new round: progress is replaced
        // with an empty record and saved.
        if (_acivitydata.logtaskpackdata.IsTimeOut && _taskinfo.limitTime > 0)
        {
            _acivitydata.logtaskpackdata = new logTaskPackData();
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
        }
        else if (_taskinfo.limitTime <= 0 && !_acivitydata.logtaskpackdata.IsTimeOut)
        {
            _acivitydata.logtaskpackdata.IsTimeOut = true;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
        }
        // Timing runs only while the round has not timed out; a timed-out round also loses its
        // tab, though the page is still built.
        IsStartTime = !_acivitydata.logtaskpackdata.IsTimeOut;

        if (_acivitydata.logtaskpackdata.IsTimeOut)
        {
            RemoveListButton(m_huodong.m_Huodong_main_1.m_buttonlist, _buttontaskreward);
        }

        PacksInfo _packsinfo = acivityData.packsinfo;
        List<Packs> _packlist = _packsinfo.getPacksList();
        var m_rwlb = m_huodong.m_Huodong_main_1.m_huodong_main_tanchu;
        StartCoroutine(gettexture(_packsinfo.packs3.propsImage, m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj01.m_zzq_lb));
        StartCoroutine(gettexture(_packsinfo.packs4.propsImage, m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj02.m_zzq_lb));
        StartCoroutine(gettexture(_packsinfo.packs5.propsImage, m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj03.m_zzq_lb));
        StartCoroutine(gettexture(_packsinfo.packs6.propsImage, m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj04.m_zzq_lb));

        // Buttons tj01 to tj04 carry pack indices 2 to 5. tj01 (index 2) is free and handled by
        // onClickPack3; tj02 to tj04 pay with pack3id, pack4id and pack5id, which are taken from
        // packs 3, 4 and 5.
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj01.m_Open_08.onClick.Add(onClickPack3);
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj02.m_Open_08.onClick.Add(onClickPack4);
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj03.m_Open_08.onClick.Add(onClickPack5);
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj04.m_Open_08.onClick.Add(onClickPack6);

        // 设置价格
        onSetButtonPackData(m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj01.m_Open_08, _packlist[2], 2);
        onSetButtonPackData(m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj02.m_Open_08, _packlist[3], 3);
        onSetButtonPackData(m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj03.m_Open_08, _packlist[4], 4);
        onSetButtonPackData(m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj04.m_Open_08, _packlist[5], 5);
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj01.m_Open_09.m_title_02.text = "已领取";

        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj02.m_Open_09.m_title_02.text = "已购买";
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj03.m_Open_09.m_title_02.text = "已购买";
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj04.m_Open_09.m_title_02.text = "已购买";

        // 是否已经购买
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj01.m_c1.selectedIndex = _acivitydata.logtaskpackdata.buyPack1State;
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj02.m_c1.selectedIndex = _acivitydata.logtaskpackdata.buyPack2State;
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj03.m_c1.selectedIndex = _acivitydata.logtaskpackdata.buyPack3State;
        m_rwlb.m_Huodong_main_tanchu_1.m_Huodong_main_tj04.m_c1.selectedIndex = _acivitydata.logtaskpackdata.buyPack4State;

        var m_task = m_huodong.m_Huodong_main_1.m_Huodong_main_rw;
        //清除资源
        if (IsResetData)
        {
            GObject[] ob = m_task.m_list_rw.GetChildren();
            for (int i = 0; i < ob.Length; i++)
            {
                ob[i].Dispose();
            }
        }
        // Stays true if there are no known tasks, so an empty task list counts as finished.
        bool IsTaskOver = true;
        for (int i = 0; i < _taskinfo.getTaskCodeList().Count; i++)
        {
            TaskCode _task = _taskinfo.getTaskCodeList()[i];
            if (ReadXml.Instance.m_dailytask.ContainsKey(int.Parse(_task.taskCode)))
            {
                dailytask _dailytask = ReadXml.Instance.m_dailytask[int.Parse(_task.taskCode)];
                UI_Huodong_main_rwban _itembutton = UI_Huodong_main_rwban.CreateInstance();
                int _currentNum = 0;
                // Progress is looked up by dailytask_id and is 0 when none is saved.
                if (_acivitydata.logtaskpackdata.takslist.ContainsKey(_dailytask.dailytask_id))
                {
                    _currentNum = _acivitydata.logtaskpackdata.takslist[_dailytask.dailytask_id];
                }
                _itembutton.m_taskdes.text = _dailytask.task_info;
                //是否有图片
                if (_dailytask.taskicon_id != "-1")
                {
                    // The task icon is appended as an inline image tag in the description text.
                    _itembutton.m_taskdes.text += "[img]" + UIPackage.GetItemURL("Prompt", _dailytask.taskicon_id) + "[/img]";
                }
                //状况
                if (_currentNum >= _task.condition)
                {
                    // Progress above the goal is shown as the goal: 7 of 5 reads (5/5), 3 of 5
                    // reads (3/5).
                    _currentNum = _task.condition;
                    _itembutton.m_c1.selectedIndex = 1;
                }
                else
                {
                    // Unfinished tasks of condition type 1 switch on the global task timer with
                    // the goal as its target.
                    if (_dailytask.task_condition == 1)
                    {
                        //开启倒计时
                        Global.Instance.IsTaskTime = true;
                        Global.Instance.getHuoDongTaskTime = _task.condition;
                    }
                    _itembutton.m_c1.selectedIndex = 0;
                    IsTaskOver = false;
                }
                _itembutton.m_taskdes.text += "(" + _currentNum.ToString() + "/" + _task.condition + ")";
                m_task.m_list_rw.AddChild(_itembutton);
            }
        }

        //是否领完了任务
        if (!IsTaskOver)
        {
            // Unfinished tasks, or all four packs already taken, show the closed view and leave
            // the tab unlit; otherwise the claim view opens and the tab lights up.
            m_task.m_c1.selectedIndex = 2;
            _buttontaskreward.m_c1.selectedIndex = 0;
        }
        else
        {
            if (_acivitydata.logtaskpackdata.buyPack1State == 1 && _acivitydata.logtaskpackdata.buyPack2State == 1 && _acivitydata.logtaskpackdata.buyPack3State == 1 && _acivitydata.logtaskpackdata.buyPack4State == 1)
            {
                m_task.m_c1.selectedIndex = 2;
                _buttontaskreward.m_c1.selectedIndex = 0;
            }
            else
            {
                m_task.m_c1.selectedIndex = 0;
                _buttontaskreward.m_c1.selectedIndex = 1;
            }
            // Finishing all tasks is saved once.
            if (!_acivitydata.logtaskpackdata.IsOverTask)
            {
                _acivitydata.logtaskpackdata.IsOverTask = true;
                GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            }
        }

        // With no saved progress, every known task is seeded at 0 and saved, so later updates have
        // keys to work on.
        if (_acivitydata.logtaskpackdata.takslist.Count <= 0)
        {
            for (int i = 0; i < _taskinfo.getTaskCodeList().Count; i++)
            {
                TaskCode _task = _taskinfo.getTaskCodeList()[i];
                if (ReadXml.Instance.m_dailytask.ContainsKey(int.Parse(_task.taskCode)))
                {
                    dailytask _dailytask = ReadXml.Instance.m_dailytask[int.Parse(_task.taskCode)];
                    if (_acivitydata.logtaskpackdata.takslist.ContainsKey(_dailytask.dailytask_id))
                    {
                        _acivitydata.logtaskpackdata.takslist[_dailytask.dailytask_id] = 0;
                    }
                    else
                        _acivitydata.logtaskpackdata.takslist.Add(_dailytask.dailytask_id, 0);
                }
            }
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
        }
        // The server's remaining time in seconds is shown as days and hours.
        onSetTime(_taskinfo.limitTime);

        // The saved progress map is sent to the SDK as JSON.
        string _progress = Tools.ObjectToJson(_acivitydata.logtaskpackdata.takslist);
        SDKMannger.setAcivityTask(_progress);
        //设置礼包ID
        for (int i = 0; i < _packlist[3].rewardmsg.getPropsinfoList().Count; i++)
        {
            PropsInfo _pinfo = _packlist[3].rewardmsg.getPropsinfoList()[i];
            if (_pinfo == null || _pinfo.propsCode == string.Empty || _pinfo.propsNum == 0)
                continue;
            // For each paid task pack the last non-empty reward entry decides its store gift.
            pack3id = gettaskpackId(int.Parse(_pinfo.propsCode), _pinfo.propsNum);
        }

        for (int i = 0; i < _packlist[4].rewardmsg.getPropsinfoList().Count; i++)
        {
            PropsInfo _pinfo = _packlist[4].rewardmsg.getPropsinfoList()[i];
            if (_pinfo == null || _pinfo.propsCode == string.Empty || _pinfo.propsNum == 0)
                continue;
            pack4id = gettaskpackId(int.Parse(_pinfo.propsCode), _pinfo.propsNum);
        }

        for (int i = 0; i < _packlist[5].rewardmsg.getPropsinfoList().Count; i++)
        {
            PropsInfo _pinfo = _packlist[5].rewardmsg.getPropsinfoList()[i];
            if (_pinfo == null || _pinfo.propsCode == string.Empty || _pinfo.propsNum == 0)
                continue;
            pack5id = gettaskpackId(int.Parse(_pinfo.propsCode), _pinfo.propsNum);
        }

    }

    /// <summary>
    /// Splits seconds into whole days and hours, dropping minutes: 200000 s gives 2 days (172800 s)
    /// with 27200 s left, i.e. 7 hours. Negative values show as 0.
    /// </summary>
    private void onSetTime(int remaintime)
    {
        var m_task = m_huodong.m_Huodong_main_1.m_Huodong_main_rw;
        int _time = remaintime; int _day = _time / (24 * 3600); _time = remaintime - _day * 24 * 3600; int _hours = _time / 3600;
        if (_day < 0) _day = 0; if (_hours <= 0) _hours = 0;
        m_task.m_remaintime.text = "剩余时间:" + _day.ToString() + "天" + _hours.ToString() + "小时";

    }

    /// <summary>
    /// Loads an image through WWW from a file URL built from path (in the editor a fixed local file
    /// is used instead) and puts it on the loader. On error the loader keeps its old texture.
    /// </summary>
    private IEnumerator gettexture(string path, GLoader _loader)
    {
        if (Application.isEditor)
        {
            path = "file:///" + "G:/cc33b629476a1b29.png";
        }
        else
        {
            string filePath = "file:///" + path;
            path = filePath;
        }
        WWW www = new WWW(path);
        yield return www;
        // Only a load without an error replaces the texture.
        if (www != null &&string.IsNullOrEmpty(www.error))
        {
            Texture texture = www.texture;
            _loader.texture = new NTexture(texture);
        }
    }

    /// <summary>
    /// Opens the task-pack popup as page 8 and plays its open animation.
    /// </summary>
    private void onClickGetPackTaskReward()
    {
        AudioManager.Instance.Play(141);
        m_huodong.m_Huodong_main_1.m_c2.selectedIndex = 8;

        m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1.m_OpenPanel.Play();
       
    }
    private void onClickCloseTaskPackUI()
    {

        AudioManager.Instance.Play(141);
        // Plays the close animation once with no delay; onCloseTanchuUI then returns to the task
        // page 6.
        m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1.m_ClosePanel.Play(1, 0, onCloseTanchuUI);
    }

    private void onCloseTanchuUI()
    {
        m_huodong.m_Huodong_main_1.m_c2.selectedIndex = 6;
    }

    /// <summary>
    /// 任务礼包
    /// </summary>
    private void onClickPack3(EventContext context)
    {
        // The free pack: no payment, just shows the pack's rewards, saves buyPack1State = 1 and
        // rebuilds the page.
        AudioManager.Instance.Play(141);
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        if (_index < acivityData.packsinfo.getPacksList().Count)
        {
            Packs _data = acivityData.packsinfo.getPacksList()[_index];
            List<PropsInfo> _proprewardlist = new List<PropsInfo>();
            _proprewardlist = _data.rewardmsg.getPropsinfoList();
            getRewardShow(GameAcivityType.GameAcivityType_AcivityTask, _proprewardlist);
            var packdata = m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1;
            packdata.m_Huodong_main_tj01.m_c1.selectedIndex = 1;
            logAcivityData _acivitydata = null;
            _acivitydata = getLogAcivity();
            _acivitydata.logtaskpackdata.buyPack1State = 1;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitPackTask(true);
        }
    }
    /// <summary>
    /// Second task pack (index 3); payment uses pack3id, and only a found gift starts it.
    /// </summary>
    private void onClickPack4(EventContext context)
    {
        AudioManager.Instance.Play(141);
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        payindex = _index;
        if (pack3id != null)
            buyPackYes(pack3id.goods_id, buyPack4PaySucessful);
    }

    /// <summary>
    /// Success for the second task pack: shows its rewards and saves buyPack2State = 1 before
    /// rebuilding.
    /// </summary>
    private void buyPack4PaySucessful()
    {
        if (payindex < acivityData.packsinfo.getPacksList().Count)
        {
            Packs _data = acivityData.packsinfo.getPacksList()[payindex];
            List<PropsInfo> _proprewardlist = new List<PropsInfo>();
            _proprewardlist = _data.rewardmsg.getPropsinfoList();
            getRewardShow(GameAcivityType.GameAcivityType_AcivityTask, _proprewardlist);
            var packdata = m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1;
            packdata.m_Huodong_main_tj02.m_c1.selectedIndex = 1;
            logAcivityData _acivitydata = null;
            _acivitydata = getLogAcivity();
            _acivitydata.logtaskpackdata.buyPack2State = 1;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitPackTask(true);

            UMengMannger.Instance.playerBuyItem(pack3id.goods_id, 104, pack3id.goods_price);

        }
    }

    /// <summary>
    /// Third task pack (index 4), paid with pack4id.
    /// </summary>
    private void onClickPack5(EventContext context)
    {
        AudioManager.Instance.Play(141);
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        payindex = _index;
        if (pack4id != null)
            buyPackYes(pack4id.goods_id, buyPack5PaySucessful);
    }

    /// <summary>
    /// Success for the third task pack: saves buyPack3State = 1.
    /// </summary>
    private void buyPack5PaySucessful()
    {
        if (payindex < acivityData.packsinfo.getPacksList().Count)
        {
            Packs _data = acivityData.packsinfo.getPacksList()[payindex];
            List<PropsInfo> _proprewardlist = new List<PropsInfo>();
            _proprewardlist = _data.rewardmsg.getPropsinfoList();
            getRewardShow(GameAcivityType.GameAcivityType_AcivityTask, _proprewardlist);
            var packdata = m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1;
            packdata.m_Huodong_main_tj03.m_c1.selectedIndex = 1;
            logAcivityData _acivitydata = null;
            _acivitydata = getLogAcivity();
            _acivitydata.logtaskpackdata.buyPack3State = 1;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitPackTask(true);
            UMengMannger.Instance.playerBuyItem(pack4id.goods_id, 104, pack4id.goods_price);
        }
    }

    /// <summary>
    /// Fourth task pack (index 5), paid with pack5id.
    /// </summary>
    private void onClickPack6(EventContext context)
    {
        AudioManager.Instance.Play(141);
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        payindex = _index;
        if (pack5id != null)
            buyPackYes(pack5id.goods_id, buyPack6PaySucessful);
    }

    /// <summary>
    /// Success for the fourth task pack: saves buyPack4State = 1.
    /// </summary>
    private void buyPack6PaySucessful()
    {
        if (payindex < acivityData.packsinfo.getPacksList().Count)
        {
            Packs _data = acivityData.packsinfo.getPacksList()[payindex];
            List<PropsInfo> _proprewardlist = new List<PropsInfo>();
            _proprewardlist = _data.rewardmsg.getPropsinfoList();
            getRewardShow(GameAcivityType.GameAcivityType_AcivityTask, _proprewardlist);
            var packdata = m_huodong.m_Huodong_main_1.m_huodong_main_tanchu.m_Huodong_main_tanchu_1;
            packdata.m_Huodong_main_tj04.m_c1.selectedIndex = 1;
            logAcivityData _acivitydata = null;
            _acivitydata = getLogAcivity();
            _acivitydata.logtaskpackdata.buyPack4State = 1;
            GamePrefs.setPrefData(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acivitydata));
            InitPackTask(true);
            UMengMannger.Instance.playerBuyItem(pack5id.goods_id, 104, pack5id.goods_price);
        }
    }

    /// <summary>
    /// Picks a task-pack store gift from a pack's reward: roles map through a fixed table, and game
    /// items map by count (99, 999 or 1999). Anything else leaves the id at 0 and usually yields
    /// null.
    /// </summary>
    private gift gettaskpackId(int roleid, int num)
    {
        int packid = 0;
        if (ReadXml.Instance.m_Role.ContainsKey(roleid))
        {
            switch (roleid)
            {
                case 704002:
                    packid = 1118;
                    break;
                case 701003:
                    packid = 1119;
                    break;
                case 702003:
                    packid = 1120;
                    break;
            }
        }
        else if(ReadXml.Instance.m_GameItem.ContainsKey(roleid))
        {
            // The count alone selects the gift for item rewards, whatever the item id.
            if (num == 999)
            {
                packid = 1122;
            }
            else if(num==1999)
            {
                packid = 1123;
            }
            else if(num==99)
            {
                packid =1121;
            }
        }
        if (ReadXml.Instance.m_allGift.ContainsKey(packid))
            return ReadXml.Instance.m_allGift[packid];
        return null;
    }
    #endregion

    #endregion

    /*方法托管*********************/
    // 游戏公告
    private void onClickGonggaoItem(EventContext context)
    {
        // Notice list click: the row's data is its index in _noticemsglist.
        AudioManager.Instance.Play(141);
        int _index = int.Parse(((GObject)context.sender).data.ToString());
        onSetNoticeIndexData(_index);
    }

    private void onSetNoticeIndexData(int _index)
    {
        // Out-of-range indices are ignored.
        if (_index < _noticemsglist.Count)
        {
            NoticeMsg _msg = _noticemsglist[_index];
            m_huodong.m_Huodong_main_1.m_font_gonggao_01.text = _msg.titleMsg;
            // A text notice loads an empty path and shows the text; an image notice loads the
            // image and clears the text.
            if (_msg.noticeImage == null || _msg.noticeImage == string.Empty)
            {
                StartCoroutine(gettexture(string.Empty, m_huodong.m_Huodong_main_1.m_noticemsg));
                m_huodong.m_Huodong_main_1.m_font_gonggao_02.text = _msg.noticeText;
            }
            else
            {
                StartCoroutine(gettexture(_msg.noticeImage, m_huodong.m_Huodong_main_1.m_noticemsg));
                m_huodong.m_Huodong_main_1.m_font_gonggao_02.text = string.Empty;
            }
        }
    }

    // 充钱买东西
    /// <summary>
    /// id为商品内的ID，非流水ID
    /// </summary>
    private void buyPackYes(int m_id, SystemTools.VoidCallBack BuySuccessCall)
    {
        // Starts payment with the given goods id; only the success callback is passed.
        SDKMannger.Instance.SetPayFunc(BuySuccessCall, null, m_id);
    }

    private void text()
    {
        // Must run before the Init methods, which treat a null result as no activity data.
        acivityData = Global.Instance.getAcivityEventData;
    }
    /// <summary>
    /// Loads activity data from StreamingAssets/ceshi.txt, parsing every line; the last line wins
    /// for both the raw text and the parsed object. A missing file throws from StreamReader.
    /// </summary>
    public void Read()
    {
        string  textline;
        string path = Application.dataPath + "/StreamingAssets/ceshi.txt";
        using (StreamReader sr = new StreamReader(path, System.Text.Encoding.Default))
        {
            // Each line replaces the previous one, so a file with several lines keeps only the
            // last.
            while ((textline = sr.ReadLine()) != null)
            {
                getAcivityData = textline;
                acivityData = Tools.JsonToObject<GetActivityEventResp>(textline);
            }
        }
    }
}
