/*
 * Shows the daily sign-in reward panel. ViewInit casts the view, fills the reward list from
 * SevenDaySystem, shows the make-up sign state, the streak counter, the owned state of the role
 * named by GameConstant[12] and the claim state, and binds buttons only after the open animation
 * ends. Claiming or making up a day opens FishPropPanel, and GetOtherProp runs when that panel
 * closes, granting the role once the streak reaches 3. Closing plays the open transition in
 * reverse, then calls OnClosePanel and the accumulated close callbacks.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor;
using Talvenor.Denglu;
using Talvenor.Shop;
using UnityEngine;

/// <summary>
/// 签到界面
/// </summary>
public class SevenPanel : BasePanelManager
{
    /// <summary>
    /// 获取容器
    /// </summary>
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Denglu", "Denglu", "Denglu_main"); }
    }

    /// <summary>
    /// 签到界面
    /// </summary>
    private UI_Denglu_main m_seven;

    UI_Denglu_button1 m_nowPropItem;

    /// <summary>
    /// 关闭回调
    /// </summary>
    private SystemTools.VoidCallBack m_closeCallBack;

    /// <summary>
    /// 设置关闭回调
    /// </summary>
    /// <param name="call">回调函数</param>
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        // Uses += so callbacks from several callers add up, and ClosePanel runs them all in the
        // order they were added.
        m_closeCallBack += call;
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    protected override void ViewInit()
    {
        // Must run first, because every helper below reads the view through m_seven.
        m_seven = (UI_Denglu_main)m_mainView.ui;
        AddSignItem();
        NeedRepair();
        HaveAngle();
        SetDayFont();
        AddEffect();
        SetFaceInfo();
        // Passing BindEvent as the completion callback means the buttons have no click handlers
        // while the open animation plays.
        PlayOpenPanelAni(BindEvent);
    }

    void Update()
    {
        // Escape only closes this panel when its z-order equals the controller's current order, so
        // a panel stacked above it takes the key instead.
        if (Input.GetKeyDown(KeyCode.Escape) && m_zorder == GameUIPanelController.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }


    /// <summary>
    /// 猫咪移动
    /// </summary>
    void MoveCat()
    {
        // Passes itself as the completion callback, so the transition loops until OnCloseClick
        // stops it.
        m_seven.m_moveCat.Play(MoveCat);
    }

    /// <summary>
    /// 添加特效
    /// </summary>
    void AddEffect()
    {
        UnityEngine.GameObject main = SystemTools.GetEffectObject("effect_sign");
        // Wraps the effect GameObject in a GoWrapper so the FairyGUI graph can host it as a native
        // object.
        GoWrapper goWrapper = new GoWrapper(main);

        m_seven.m_graph_eff.SetNativeObject(goWrapper);
    }

    /// <summary>
    /// 需要补签
    /// </summary>
    void NeedRepair()
    {
        // A result of -1 selects page 1. Any other value selects page 0 and puts the GetRepairRes
        // item count on the button, and a null result there leaves the label as it was.
        if (SevenDaySystem.GetInstance().NeedRepair() == -1)
        {
            m_seven.m_repair.selectedIndex = 1;

        }
        else
        {
            m_seven.m_repair.selectedIndex = 0;

            itemInfo info = SevenDaySystem.GetInstance().GetRepairRes();
            if (info != null)
            {
                m_seven.m_btn_repair.m_font_num.text = info.itemnum.ToString();
            }
        }


    }

    /// <summary>
    /// 是否拥有奖品
    /// </summary>
    void HaveAngle()
    {
        // Reads the role id from GameConstant[12]. If the role is owned, both controllers go to
        // page 1. If not, both go to page 0 and the looping cat animation starts.
        bool have = RoleSystem.GetInstance().RoleIsHave(ReadXml.Instance.m_GameConstant[12].parameter);

        if (have)
        {
            m_seven.m_cat.selectedIndex = 1;
            m_seven.m_sign.selectedIndex = 1;
        }
        else
        {
            m_seven.m_sign.selectedIndex = 0;
            m_seven.m_cat.selectedIndex = 0;
            MoveCat();
        }
    }

    /// <summary>
    /// 是否拥有签名
    /// </summary>
    void HaveSign()
    {
        bool have = RoleSystem.GetInstance().RoleIsHave(ReadXml.Instance.m_GameConstant[12].parameter);

        if (have)
        {
            m_seven.m_sign.selectedIndex = 1;
        }
        else
        {
            m_seven.m_sign.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 更新金币数量
    /// </summary>
    void UpdataGoldCount()
    {
        ((m_seven.m_Chest_Title_01 as UI_Chest_Title_01).m_Chest_Title_01_02.m_currency_05).text = ItemSystem.GetInstance().GoldCount.ToString();
    }

    /// <summary>
    /// 更新钻石数量
    /// </summary>
    void UpdataDiamondCount()
    {
        ((m_seven.m_Chest_Title_01 as UI_Chest_Title_01).m_Chest_Title_01_02.m_currency_06).text = ItemSystem.GetInstance().DiamondCount.ToString();
    }

    /// <summary>
    /// 扩张初始化
    /// </summary>
    protected override void ExtendInit()
    {
        // The Main package is needed because AddSignItem builds icon URLs from it.
        UIPackage.AddPackage("fairyGui/Shop");
        UIPackage.AddPackage("fairyGui/Main");
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    void BindEvent()
    {
        (m_seven.m_Chest_Title_01 as UI_Chest_Title_01).m_Chest_Title_01_03.onClick.Add(OnCloseClick);
        // The claim button goes to OnGetPropClick and the make-up button goes to OnRepairClick.
        // Both rebuild the list afterwards.
        m_seven.m_Open_05.onClick.Add(OnGetPropClick);
        m_seven.m_btn_repair.onClick.Add(OnRepairClick);
    }

    /// <summary>
    /// 添加签到点击
    /// </summary>
    void AddSignItem()
    {
        // Disposes the old entries first, because this method runs again after every claim or
        // make-up and would otherwise add duplicates.
        GObject[] gObjectArr = m_seven.m_Shop_02.GetChildren();
        for (int i = 0; i < gObjectArr.Length; i++)
        {
            gObjectArr[i].Dispose();
        }

        List<SevenDayData> signData = SevenDaySystem.GetInstance().GetPropInfo();

        for (int i = 0; i < signData.Count; i++)
        {
            var item = UI_Denglu_button1.CreateInstance();


            // Maps the reward state to a controller page: GOT is 2, NOTGET is 0 and also plays
            // m_t0, REPAIR is 1, DayNot is 3. Any other state leaves the default page.
            switch (signData[i].m_type)
            {

                case SevenPropType.GOT:
                    item.m_c1.selectedIndex = 2;
                    break;
                case SevenPropType.NOTGET:
                    item.m_c1.selectedIndex = 0;

                    item.m_t0.Play();

                    break;
                case SevenPropType.REPAIR:
                    item.m_c1.selectedIndex = 1;
                    break;
                case SevenPropType.DayNot:
                    item.m_c1.selectedIndex = 3;
                    break;
            }


            Game_Item itemInfo = ItemSystem.GetInstance().GetItemInfo(signData[i].propInfo.itemid);
            // GetPropInfo takes a 1-based day, so list entry 0 shows the day text for day 1.
            Game_Land land = SevenDaySystem.GetInstance().GetPropInfo(i + 1);
            item.m_Shop_usually_04.text = land.landday;
          
            // An item count of 5 becomes "X 5".
            item.m_Shop_usually_03.text = "X " + signData[i].propInfo.itemnum.ToString();
            item.m_Shop_usually_02.url = UIPackage.GetItemURL("Main", itemInfo.item_icon);
            m_seven.m_Shop_02.AddChild(item);
        }
    }

    /// <summary>
    /// 关闭点击
    /// </summary>
    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        m_seven.m_moveCat.Stop();
        // Plays the open transition backwards, and ClosePanel runs only when it finishes.
        m_seven.m_OpenPanel.PlayReverse(ClosePanel);
    }

    /// <summary>
    /// 商店点击
    /// </summary>
    void OnShopClick()
    {
        AudioManager.Instance.Play(141);
        ShopPanel shop = CreatePanel<ShopPanel>("ShopPanel", point: -5f);
    }

    void SetDayFont()
    {
        int day = SevenDaySystem.GetInstance().GetLinkDay();
        // Caps the streak at 3, so a streak of 5 shows "3/3" and a streak of 2 shows "2/3".
        day = day > 3 ? 3 : day;
        m_seven.m_font_day.text = day.ToString() + "/3";
    }

    void SetFaceInfo()
    {
        // Page 0 means a reward can be claimed now and page 1 means it cannot.
        if (SevenDaySystem.GetInstance().CanGet())
        {
            m_seven.m_isGetProp.selectedIndex = 0;
        }
        else
        {
            m_seven.m_isGetProp.selectedIndex = 1;
        }
    }

    /// <summary>
    /// 获取道具点击
    /// </summary>
    void OnGetPropClick()
    {
        AudioManager.Instance.Play(141);

        // A null result means nothing can be claimed today. SetDayFont runs before the branch, so
        // the counter refreshes in both cases.
        itemInfo prop = SevenDaySystem.GetInstance().GetProp();
        SetDayFont();

        if (prop == null)
        {
            PromptPanel p = CreatePanel<PromptPanel>("PromptPanel", point: -5f);
            p.SetPrompt("小主，今天您已经领取过了哦！");
        }
        else
        {
            FishPropPanel panel = CreatePanel<FishPropPanel>("FishPropPanel", point: -5f);
            panel.SetProp(prop);
            // The role grant check in GetOtherProp runs only after the player closes the reward
            // panel.
            panel.SetCloseCallBack(GetOtherProp);
            // Rebuilds the list and claim state so the claimed day shows its new state.
            AddSignItem();
            SetFaceInfo();
        }
    }

    /// <summary>
    /// 补签点击
    /// </summary>
    void OnRepairClick()
    {
        AudioManager.Instance.Play(141);

        // A null result shows the not-enough-diamonds prompt. Otherwise the reward panel opens,
        // and the make-up state and the list are refreshed.
        itemInfo prop = SevenDaySystem.GetInstance().RepireProp();
        if (prop == null)
        {
            PromptPanel p = CreatePanel<PromptPanel>("PromptPanel", point: -5f);
            p.SetPrompt("小主，您的小钻石不够哟！补签未遂...");
        }
        else
        {
            FishPropPanel panel = CreatePanel<FishPropPanel>("FishPropPanel", point: -5f);
            panel.SetProp(prop);
            panel.SetCloseCallBack(GetOtherProp);
            NeedRepair();
            AddSignItem();
        }
    }

    /// <summary>
    /// 获取其他道具
    /// </summary>
    private void GetOtherProp()
    {
        int id = ReadXml.Instance.m_GameConstant[12].parameter;
        // The role is granted at most once: only when the streak is 3 or more and the role is not
        // yet owned. HaveAngle then moves the cat and sign pages to the owned state.
        if (SevenDaySystem.GetInstance().GetLinkDay() >= 3 && !RoleSystem.GetInstance().RoleIsHave(id))
        {
            RoleSystem.GetInstance().OpenRoleOnOnce(id);
            ModelPropPanel p = CreatePanel<ModelPropPanel>("ModelPropPanel", point: -5f);
            p.SetModel(id);
            HaveAngle();
        }
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    void ClosePanel()
    {
        // Removes the panel before the close callbacks run.
        OnClosePanel();
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
