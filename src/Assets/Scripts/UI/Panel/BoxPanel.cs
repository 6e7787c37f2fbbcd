/*
 * Drives the chest screen, where the player opens mission boxes, the free box and the diamond box
 * with gold, diamonds, elapsed time or a rewarded video. ViewInit reads BoxSystem to pick each
 * section's controller page. Where a countdown is running, it starts once-per-second timers with
 * InvokeRepeating. Click handlers are attached only after the open animation ends. Handlers that
 * start a video or another panel call RemoveEvent first and rely on a success, failure or close
 * callback to call BindEvent again. Each opening passes BoxSystem's reward list to a new
 * BoxPropPanel, and ShowBox then redraws the mission area.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Box;
using UnityEngine;

public class BoxPanel : BasePanelManager
{
    /// <summary>
    /// Cast from the main view in ViewInit and read by every other method here.
    /// </summary>
    private UI_Chest m_chest;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Box", "Box", "Chest"); }
    }

    private TeachPanel m_teachPanel;

    /// <summary>
    /// Remaining mission time copied from BoxSystem when the countdown starts; the repeating timers
    /// re-read BoxSystem rather than this field.
    /// </summary>
    protected long m_time;

    /// <summary>
    /// Multicast delegate: SetCloseCallBack adds with +=, so every registered callback runs once in
    /// CloseCallBack.
    /// </summary>
    private SystemTools.VoidCallBack m_closeCallBack;
    /// <summary>
    /// One setter per box slot: index 0 is the big box, indexes 1 to 3 are the small boxes.
    /// SetBoxNum calls all four, so they must be filled before ShowBox runs.
    /// </summary>
    protected SystemTools.BoolCallBack[] m_allCallBack = new SystemTools.BoolCallBack[4];
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }
    protected override void ViewInit()
    {
        m_chest = (UI_Chest) m_mainView.ui;
        // These two subscriptions are removed again in OnCloseClick.
        Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(UpdataDiamondCount);

        // Filled before ShowBox below, which calls these through SetBoxNum.
        m_allCallBack[0] = FirstBoxState;
        m_allCallBack[1] = SecondBoxState;
        m_allCallBack[2] = ThirdBoxState;
        m_allCallBack[3] = FourthBoxState;
        // The diamond price text is set once here and is not refreshed while the panel is open.
        m_chest.m_Chest_10.m_Task_02_03.m_Diamonds_03.text = Singleton<BoxSystem>.GetInstance().DiamondBoxPrice().ToString();
        SetDiamondBoxState();
        ShowBox();
        ShowFreeBox();
        AddAllEff();
        BoxTeach();
        // BindEvent is the animation's completion callback, so no button reacts while the panel is
        // still animating in.
        PlayOpenPanelAni(BindEvent);

        // Without video ads, the ad buttons and the free box's ad button are hidden and the
        // gold-open area is shown. With ads, the free box's direct open button and the gold-open
        // area are hidden instead.
        if (!SDKMannger.Instance.getIsOpenViodeAD())
        {
            m_chest.m_btn_adv.visible = false;
            m_chest.m_Chest_09.m_Task_01_04.visible = false;
            m_chest.m_Chest_10.m_btn_adv.visible = false;
            m_chest.m_Chest_11.visible = true;
        }
        else
        {
            m_chest.m_Chest_09.m_btn_open.visible = false;
            m_chest.m_Chest_11.visible = false;
        }
    }

    protected void SetDiamondBoxState()
    {
        // Page 1 is chosen only when VipSystem's DiamondBoxAdvOpen flag is set and video ads are
        // on; every other combination gives page 0.
        if (Singleton<VipSystem>.GetInstance().DiamondBoxAdvOpen)
        {
            if (!SDKMannger.Instance.getIsOpenViodeAD())
            {
                m_chest.m_Chest_10.m_c1.selectedIndex = 0;
            }
            else
            {
                m_chest.m_Chest_10.m_c1.selectedIndex = 1;
            }
        }
        else
        {
            m_chest.m_Chest_10.m_c1.selectedIndex = 0;
        }
    }
    //参数初期化 结束

    //生命周期
    private void Update()
    {
        // Escape closes the panel only while its m_zorder equals the order GameUIPanelController
        // reports; otherwise the key is ignored here.
        if (Input.GetKeyDown(KeyCode.Escape) && m_zorder == SingletonRenvilin<GameUIPanelController>.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }
    //生命周期 结束

    //事件初期化
    private void BindEvent()
    {
        // Every Add here has a matching Remove in RemoveEvent, and the panel toggles its buttons
        // by calling the pair, so edit both together.
        m_chest.m_Chest_02.m_Chest_Title_01_02.onClick.Add(OnPlusDiamondClick);
        m_chest.m_Chest_02.m_Chest_Title_01_03.onClick.Add(OnCloseClick);
        m_chest.m_Chest_08.onClick.Add(OnOpenClick);

        m_chest.m_Chest_09.m_Task_01_04.onClick.Add(OnOpenFreeClick);
        m_chest.m_Chest_10.m_Task_02_03.onClick.Add(OnOpenDiamondClick);
        m_chest.m_Chest_11.onClick.Add(OnMoneyOpenClick);
        m_chest.m_Open_04.onClick.Add(OnNowOpenClick);
        m_chest.m_btn_adv.onClick.Add(OnAdvClick);
        m_chest.m_Chest_09.m_btn_open.onClick.Add(OnOpenFree);
        m_chest.m_Chest_10.m_btn_adv.onClick.Add(OnAdvDiamondClick);
    }

    private void RemoveEvent()
    {
        m_chest.m_Chest_02.m_Chest_Title_01_02.onClick.Remove(OnPlusDiamondClick);
        m_chest.m_Chest_02.m_Chest_Title_01_03.onClick.Remove(OnCloseClick);
        m_chest.m_Chest_08.onClick.Remove(OnOpenClick);

        m_chest.m_Chest_09.m_Task_01_04.onClick.Remove(OnOpenFreeClick);
        m_chest.m_Chest_10.m_Task_02_03.onClick.Remove(OnOpenDiamondClick);
        m_chest.m_Chest_11.onClick.Remove(OnMoneyOpenClick);
        m_chest.m_Open_04.onClick.Remove(OnNowOpenClick);
        m_chest.m_btn_adv.onClick.Remove(OnAdvClick);
        m_chest.m_Chest_09.m_btn_open.onClick.Remove(OnOpenFree);
        m_chest.m_Chest_10.m_btn_adv.onClick.Remove(OnAdvDiamondClick);
    }
    //事件初期化 结束

    //任务宝箱处理
    private void ShowBox()
    {
        // Picks the mission area page: no boxes gives NOBOX; boxes with none opening gives
        // NOTOPEN; an opening box with time left gives MONEYOPEN and starts the countdown; a
        // finished countdown gives NOWOPEN. The glow shows only in NOTOPEN and NOWOPEN.
        if (Singleton<BoxSystem>.GetInstance().GetMissionBox() == 0)
        {
            SetButtonState(BoxState.NOBOX);
            // SetBoxNum(0) sets all four slots to their empty page.
            SetBoxNum(0);
            HideMissionEff();
        }
        else
        {
            SetBoxNum(Singleton<BoxSystem>.GetInstance().GetMissionBox());

            if (!Singleton<BoxSystem>.GetInstance().GetOpeningBox())
            {
                Debug.Log("have no open");
                SetButtonState(BoxState.NOTOPEN);
                ShowMissionEff();
            }
            else
            {
                if (Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION) <= 0)
                {
                    SetButtonState(BoxState.NOWOPEN);
                    ShowMissionEff();
                }
                else
                {
                    SetButtonState(BoxState.MONEYOPEN);
                    m_time = Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION);
                    BoxIsOpening();
                    HideMissionEff();
                }
            }
        }
    }

    protected override void ExtendInit()
    {
        // Loads the Main package in addition to this panel's own Box package.
        UIPackage.AddPackage("fairyGui/Main");
    }
    //任务宝箱处理 结束

    //免费宝箱处理 开始
    private void ShowFreeBox()
    {
        // A free box that can open shows page 0 with its glow. Otherwise page 1 is shown, and
        // UpdataFreeBoxInfo runs at once and then every second until it cancels itself.
        if (Singleton<BoxSystem>.GetInstance().FreeBoxCanOpen())
        {
            m_chest.m_Chest_09.m_c1.selectedIndex = 0;
            ShowFreeEff();
        }
        else
        {
            m_chest.m_Chest_09.m_c1.selectedIndex = 1;
            InvokeRepeating("UpdataFreeBoxInfo", 0, 1);
            HideFreeEff();
        }
    }

    private void UpdataFreeBoxInfo()
    {
        // The time is truncated to int only for the text. The stop check re-reads BoxSystem, and
        // once the time is 0 or less the timer cancels itself and returns to page 0.
        int time = (int) Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.FREE);
        m_chest.m_Chest_09.m_Task_01_06.text = SystemTools.GetTimeString(time);
        if (Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.FREE) <= 0)
        {
            CancelInvoke("UpdataFreeBoxInfo");
            m_chest.m_Chest_09.m_c1.selectedIndex = 0;
            ShowFreeEff();
        }
    }
    //免费宝箱处理 结束

    //宝箱特效展示
    private void AddAllEff()
    {
        m_chest.m_t2.Play();
        m_chest.m_Chest_09.m_t0.Play();
    }

    private void ShowMissionEff()
    {
        m_chest.m_lignt.visible = true;
    }

    private void HideMissionEff()
    {
        m_chest.m_lignt.visible = false;
    }

    private void ShowFreeEff()
    {
        m_chest.m_Chest_09.m_light.visible = true;
    }

    private void HideFreeEff()
    {
        m_chest.m_Chest_09.m_light.visible = false;
    }
    //宝箱特效展示 结束
    private void UpdataMissionBoxInfo()
    {
        // At zero this moves the main controller to page 2, the same page SetButtonState uses for
        // NOWOPEN. It also returns the big box to page 0 and stops the t0 animation that
        // BoxIsOpening started.
        int time = (int) Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION);
        m_chest.m_font_time.text = SystemTools.GetTimeString(time);
        if (Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION) <= 0)
        {
            CancelInvoke("UpdataMissionBoxInfo");
            m_chest.m_c1.selectedIndex = 2;
            m_chest.m_box_big.m_c1.selectedIndex = 0;
            m_chest.m_box_big.m_t0.Stop();
            ShowMissionEff();
        }
    }

    private void UpdataBoxInfo()
    {
        // Shows BoxSystem's current gold cost each second while the mission countdown runs. When
        // the countdown ends, the timer cancels itself and sets NOWOPEN.
        m_chest.m_Chest_11.m_moneyCount.text = Singleton<BoxSystem>.GetInstance().GetMoney().ToString();
        if (Singleton<BoxSystem>.GetInstance().GetBoxTime(BoxType.MISSION) <= 0)
        {
            CancelInvoke("UpdataBoxInfo");
            SetButtonState(BoxState.NOWOPEN);
        }
    }

    private void UpdataGoldCount()
    {
        // Handler registered with ItemSystem in ViewInit, so the gold text follows every change to
        // GoldCount.
        m_chest.m_Chest_02.m_Chest_Title_01_02.m_currency_05.text =
            Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
    }

    private void UpdataDiamondCount()
    {
        // Diamond counterpart of UpdataGoldCount, also registered in ViewInit.
        m_chest.m_Chest_02.m_Chest_Title_01_02.m_currency_06.text =
            Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }
    //状态显示 结束

    //事件处理
    private void OnPlusDiamondClick(EventContext context)
    {
        AudioManager.Instance.Play(137);
        // Buttons stay unbound while the shop is open; BindEvent is handed to the shop as its
        // close callback to restore them.
        RemoveEvent();
        ShopPanel panel = CreatePanel<ShopPanel>("ShopPanel");
        panel.SetCloseCallBack(BindEvent);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(141);
        // Unsubscribes before the closing animation so ItemSystem no longer updates this panel's
        // texts.
        Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(UpdataGoldCount);
        Singleton<ItemSystem>.GetInstance().RemoveDiamondEvent(UpdataDiamondCount);
        PlayClosePanelAni(CloseCallBack);
    }
    private void CloseCallBack()
    {
        // Outside callbacks run before OnClosePanel.
        if (m_closeCallBack!=null)
        {
            m_closeCallBack();
        }
        OnClosePanel();
    }
    private void OnOpenClick()
    {
        // Also passed to the tutorial as the action for step 6. It starts the countdown in
        // BoxSystem, and ShowBox then reads the new state.
        AudioManager.Instance.Play(187);
        Singleton<BoxSystem>.GetInstance().CountDownMissionBox();
        SetButtonState(BoxState.MONEYOPEN);
        ShowBox();
        BoxIsOpening();
    }

    /// <summary>
    /// 点击激励视频按钮
    /// </summary>
    private void OnAdvClick()
    {
        // Buttons stay unbound until the ad reports back; both MissionAdvSuccess and AdvFaild call
        // BindEvent.
        RemoveEvent();
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(MissionAdvSuccess, AdvFaild);
        }
    }

    /// <summary>
    /// 激励视频播放失败
    /// </summary>
    private void AdvFaild()
    {
        // Rebinds the buttons first; the prompt text depends on the static SDKMannger.IsOpnVideoAD
        // flag.
        BindEvent();

        PromptPanel panel = CreatePanel<PromptPanel>("PromptPanel");
        if (SDKMannger.IsOpnVideoAD)
        {
            panel.SetPrompt(SDKMannger.NoVideoDes);
        }
        else
        {
            panel.SetPrompt(SDKMannger.NoRewardDes);
        }
    }

    /// <summary>
    /// 看广告开宝箱成功
    /// </summary>
    private void MissionAdvSuccess()
    {
        UMengMannger.Instance.logADOpenLevelBox();
        BindEvent();
        BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
        // The reward list comes from BoxSystem.OpenBoxWithAdv and is shown by the new
        // BoxPropPanel.
        panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenBoxWithAdv());
        ShowBox();
        // After ShowBox redraws, both mission timers are cancelled by name.
        CancelInvoke("UpdataMissionBoxInfo");
        CancelInvoke("UpdataBoxInfo");
    }

    private void BoxIsOpening()
    {
        // Both timers fire immediately and then every second; their names must match the method
        // names exactly.
        InvokeRepeating("UpdataBoxInfo", 0, 1);
        InvokeRepeating("UpdataMissionBoxInfo", 0, 1);
        m_chest.m_box_big.m_t0.Play();
        m_chest.m_box_big.m_c1.selectedIndex = 2;
        // The effect_baoxiang object is wrapped in a GoWrapper to display it inside the FairyGUI
        // graph.
        GameObject obj = SystemTools.GetEffectObject("effect_baoxiang");
        GoWrapper wrapper = new GoWrapper(obj);
        m_chest.m_box_big.m_graph_eff.SetNativeObject(wrapper);
        HideMissionEff();
    }

    private void OnOpenFreeClick(EventContext context)
    {
        // Buttons are unbound first. If the free box cannot open or video ads are off, they are
        // rebound at once.
        RemoveEvent();

        if (Singleton<BoxSystem>.GetInstance().FreeBoxCanOpen() && SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(AdvIsFinish, AdvFaild);
        }
        else
        {
            BindEvent();
        }
    }

    private void OnOpenFree()
    {
        // Direct free-box opening, wired to the button that stays visible when video ads are off.
        // It shows the rewards, switches to page 1 and restarts the free countdown.
        UMengMannger.Instance.logADFreeOpenBox();
        BindEvent();
        BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
        panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenFreeBox());
        m_chest.m_Chest_09.m_c1.selectedIndex = 1;
        InvokeRepeating("UpdataFreeBoxInfo", 0, 1);
        HideFreeEff();
    }

    private void AdvIsFinish()
    {
        // Success callback of the video started in OnOpenFreeClick; it runs the same steps as
        // OnOpenFree.
        UMengMannger.Instance.logADFreeOpenBox();
        BindEvent();
        BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
        panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenFreeBox());
        m_chest.m_Chest_09.m_c1.selectedIndex = 1;
        InvokeRepeating("UpdataFreeBoxInfo", 0, 1);
        HideFreeEff();
    }

    /// <summary>
    /// 钻石打开宝箱
    /// </summary>
    /// <param name="context"></param>
    private void OnOpenDiamondClick(EventContext context)
    {
        // Unlike the ad handlers, this does not unbind buttons. When diamonds are short, it plays
        // a sound and opens Gift2Panel with gift id 1114 and order argument -5.
        if (SystemTools.MoneyEnough(MoneyType.DIAMOND, Singleton<BoxSystem>.GetInstance().DiamondBoxPrice()))
        {
            BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
            panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenDiamondBox());
        }
        else
        {
            AudioManager.Instance.Play(141);
            Gift2Panel panel = CreatePanel<Gift2Panel>("Gift2Panel", -5);
            panel.SetGiftId(1114);
        }
    }

    /// <summary>
    /// 观看广告开宝箱
    /// </summary>
    private void OnAdvDiamondClick()
    {
        RemoveEvent();
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            SDKMannger.Instance.onLookAdGetReward(DiamondAdvSuccess, AdvFaild);
        }
    }

    private void DiamondAdvSuccess()
    {
        UMengMannger.Instance.logADOpenDiamondBox();
        BindEvent();
        BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
        panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenDiamondBoxWithAdv());
        // Clearing the flag makes SetDiamondBoxState fall back to page 0.
        Singleton<VipSystem>.GetInstance().DiamondBoxAdvOpen = false;
        SetDiamondBoxState();
    }


    private void GotoShop()
    {
        ShopPanel panel = CreatePanel<ShopPanel>("ShopPanel");
    }

    /// <summary>
    /// 金币打开宝箱
    /// </summary>
    /// <param name="context"></param>
    private void OnMoneyOpenClick(EventContext context)
    {
        AudioManager.Instance.Play(141);
        // The cost is BoxSystem.GetMoney, the same value UpdataBoxInfo displays. When gold is
        // short, Gift2Panel opens with gift id 1115.
        if (SystemTools.MoneyEnough(MoneyType.GOLD, Singleton<BoxSystem>.GetInstance().GetMoney()))
        {
            BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
            panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenBoxWithMoney());
            ShowBox();
            CancelInvoke("UpdataMissionBoxInfo");
            CancelInvoke("UpdataBoxInfo");
        }
        else
        {
            Gift2Panel panel = CreatePanel<Gift2Panel>("Gift2Panel", -5);
            panel.SetGiftId(1115);
        }
    }

    private void OnNowOpenClick(EventContext context)
    {
        BoxPropPanel panel = CreatePanel<BoxPropPanel>("BoxPropPanel");
        // Collects a mission box whose countdown has ended. ShowBox then sets the final page from
        // the new count, for example NOBOX when none remain.
        panel.SetProp(Singleton<BoxSystem>.GetInstance().OpenMissionBox());
        SetButtonState(BoxState.NOTOPEN);
        ShowBox();
    }
    //事件处理 结束

    //宝箱处理
    private void FirstBoxState(bool have)
    {
        // Page 0 means the slot holds a box and page 1 means it is empty; the next three methods
        // do the same for the small boxes.
        if (have)
        {
            m_chest.m_box_big.m_c1.selectedIndex = 0;
        }
        else
        {
            m_chest.m_box_big.m_c1.selectedIndex = 1;
        }
    }

    private void SecondBoxState(bool have)
    {
        if (have)
        {
            m_chest.m_box_small_1.m_c1.selectedIndex = 0;
        }
        else
        {
            m_chest.m_box_small_1.m_c1.selectedIndex = 1;
        }
    }

    private void ThirdBoxState(bool have)
    {
        if (have)
        {
            m_chest.m_box_small_2.m_c1.selectedIndex = 0;
        }
        else
        {
            m_chest.m_box_small_2.m_c1.selectedIndex = 1;
        }
    }

    private void FourthBoxState(bool have)
    {
        if (have)
        {
            m_chest.m_box_small_3.m_c1.selectedIndex = 0;
        }
        else
        {
            m_chest.m_box_small_3.m_c1.selectedIndex = 1;
        }
    }
    //宝箱处理 结束

    //按钮状态
    private void SetButtonState(BoxState state)
    {
        // Maps states to m_c1 pages: NOTOPEN 0, MONEYOPEN 1, NOWOPEN 2, NOBOX 3; any other value
        // leaves the page unchanged.
        switch (state)
        {
            case BoxState.MONEYOPEN:
            {
                m_chest.m_c1.selectedIndex = 1;
                break;
            }
            case BoxState.NOBOX:
            {
                m_chest.m_c1.selectedIndex = 3;
                break;
            }
            case BoxState.NOTOPEN:
            {
                m_chest.m_c1.selectedIndex = 0;
                break;
            }
            case BoxState.NOWOPEN:
            {
                m_chest.m_c1.selectedIndex = 2;
                break;
            }
        }
    }

    private void SetBoxNum(int num)
    {
        // With num = 2, slots 0 and 1 show a box and slots 2 and 3 show empty; any num of 4 or
        // more fills all four, and 0 or less empties them.
        for (int i = 0; i < 4; i++)
        {
            if (i < num)
            {
                m_allCallBack[i](true);
            }
            else
            {
                m_allCallBack[i](false);
            }
        }
    }

    private void BoxTeach()
    {
        // Runs only while TeachSystem's m_box flag is false and at least one mission box exists.
        // Step 6 uses OnOpenClick as its action and Teach1 as its next step; Teach1 shows step 7,
        // then Teach2 shows step 8.
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_box)
        {
            if (Singleton<BoxSystem>.GetInstance().GetMissionBox() > 0)
            {
                // The teach panel is created once and reused by later steps.
                if (m_teachPanel == null)
                {
                    m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
                    m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(6), false, OnOpenClick, Teach1);
                    m_teachPanel.PlayBoxTeach();
                }
                else
                {
                    m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(6), false, OnOpenClick, Teach1);
                    m_teachPanel.PlayBoxTeach();
                }
            }
        }
    }

    private void Teach1()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
            m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(7), true, null, Teach2);
        }
        else
        {
            m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(7), true, null, Teach2);
        }
    }

    private void Teach2()
    {
        if (m_teachPanel == null)
        {
            m_teachPanel = CreatePanel<TeachPanel>("TeachPanel");
            m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(8), true, null, null);
            // The last step lets the teach panel close and calls TeachSystem.BoxTeach.
            m_teachPanel.CanClosePanel(true);
            Singleton<TeachSystem>.GetInstance().BoxTeach();
        }
        else
        {
            m_teachPanel.SetTeachType(Singleton<TeachSystem>.GetInstance().GetTeachPlit(8), true, null, null);
            m_teachPanel.CanClosePanel(true);
            Singleton<TeachSystem>.GetInstance().BoxTeach();
        }
    }
    //宝箱处理 结束
}
