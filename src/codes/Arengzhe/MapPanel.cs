/*
 * Runs the level map screen: a scrolling list whose first child holds thirty level nodes, a header
 * with diamond and gold counts, a shop button and a background that shifts as the list scrolls.
 * ExtendInit registers ItemMapExt1 as the extension for the renzhe_gk_dian component, and InitItem
 * depends on that when it casts each node. ViewInit sets m_map, registers ClosePanel and the
 * currency listeners, binds events, sets up the nodes and then checks for props to give. When the
 * panel closes, it runs every callback collected through SetCloseCallBack.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Arengzhe;

public class MapPanel : BasePanelManager
{
    private Talvenor.Arengzhe.UI_renzhe_main m_map;  
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Arengzhe", "Arengzhe", "renzhe_main"); }
    }
    /// <summary>
    /// 关卡列表
    /// </summary>
    protected List<UI_renzhe_gk_dian> m_allLevelItem = new List<UI_renzhe_gk_dian>();

    /// <summary>
    /// Holds the last seen scroll percentage. It starts at 1, the percY value at the bottom, where
    /// InitItem leaves the list.
    /// </summary>
    private float m_mapMoveValue = 1f;

    /// <summary>
    /// 关闭界面的回调  
    /// </summary>
    protected SystemTools.VoidCallBack m_closeCallBack;

    /// <summary>
    /// 设置关闭界面回调
    /// </summary>
    /// <param name="call"></param>
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        // The += combines delegates, so each call adds one more, and the same method added twice
        // runs twice.
        m_closeCallBack += call;
    }
    protected override void ViewInit()
    {
        m_map = (Talvenor.Arengzhe.UI_renzhe_main)m_mainView.ui;
        PanelManager.GetInstance().AddCloseCallBack(ClosePanel);
        // UpdateDiamondCount and UpdateGoldCount rewrite the header texts whenever ItemSystem
        // raises these events.
        ItemSystem.GetInstance().AddDiamondCountEvent(UpdateDiamondCount);
        ItemSystem.GetInstance().AddGoldCountEvent(UpdateGoldCount);
        BindEvent();
        InitItem();
        NeedSendProp();

        if (SDKMannger.Instance.getIsOpneForceAD())
        {
        }
    }

    /// <summary>
    /// 判断是否送东西
    /// </summary>
    private void NeedSendProp()
    {
        // A null result means there is nothing to give, and a non-null list is handed to a newly
        // created FishPropPanel.
        List<itemInfo> temp = MapSystem.GetInstance().SendProp();
        if (temp != null)
        {
            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel");
            panel.SetProp(temp);
        }
    }
    protected override void ExtendInit()
    {
        // Registering this makes each instance of renzhe_gk_dian in the Arengzhe package an
        // ItemMapExt1, the type InitItem casts every level node to.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Arengzhe", "renzhe_gk_dian"), typeof(ItemMapExt1));
    }

    private void InitItem()
    {
        // The list's first child is the page that holds all thirty nodes, and its width is
        // stretched to the view width.
        UI_renzhe_gk_ban temp = (UI_renzhe_gk_ban)m_map.m_list_gk.GetChildAt(0);
        temp.width = GRoot.inst.viewWidth;

        // The order of adding sets the level numbers, because the node at index i is later given
        // level i + 1.
        m_allLevelItem.Add(temp.m_renzhe_gk_dian_01);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_02);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_03);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_04);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_05);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_06);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_07);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_08);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_09);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_10);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_11);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_12);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_13);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_14);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_15);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_16);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_17);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_18);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_19);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_20);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_21);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_22);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_23);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_24);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_25);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_26);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_27);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_28);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_29);

        m_allLevelItem.Add(temp.m_renzhe_gk_dian_30);
        bool findNow = false;
        // Each node is given its 1-based level number, and only the first node whose m_pass is
        // false is marked current with SetNow. For example, if levels 1 to 4 are passed, node
        // index 4 (level 5) is marked. If all are passed, no node is marked.
        for (int i = 0; i < m_allLevelItem.Count; i++)
        {
            ItemMapExt1 temp1 = (ItemMapExt1)m_allLevelItem[i];

            temp1.SetItemInfo((i + 1));
            if (!findNow && !temp1.m_pass)
            {
                findNow = true;
                temp1.SetNow();
            }
        }
        // The map opens scrolled to the bottom.
        m_map.m_list_gk.scrollPane.ScrollBottom();
    }
    /// <summary>
    /// 事件绑定
    /// </summary>
    private void BindEvent()
    {
        m_map.m_button_close.onClick.Add(OnCloseClick);
        // Clicking a level node does not scroll the list to it.
        m_map.m_list_gk.scrollItemToViewOnClick = false;
        m_map.m_list_gk.scrollPane.onScroll.Add(MoveBackGround);
        m_map.m_renzhe_up.m_plus.onClick.Add(OnShopClick);
    }
    /// <summary>
    /// 商店按钮点击
    /// </summary>
    private void OnShopClick()
    {
        AudioManager.Instance.Play((int)UISound.Close);
        ShopPanel temp = BasePanelManager.CreatePanel<ShopPanel>("ShopPanel");

    }
    private void MoveBackGround()
    {
        // Each scroll event compares the new percY with the previous one and moves the background
        // by one unit, however far the list moved. A rising percY lowers y and wraps it to
        // viewHeight once it reaches 0 or less. A falling percY raises y and wraps it to 0 once it
        // reaches viewHeight. An unchanged percY does not move it.
        if (m_mapMoveValue < m_map.m_list_gk.scrollPane.percY)
        {
            m_map.m_renzhe_main_01.y -= 1;

            if (m_map.m_renzhe_main_01.y <= 0)
            {
                m_map.m_renzhe_main_01.y = GRoot.inst.viewHeight;
            }
        }
        else if (m_mapMoveValue > m_map.m_list_gk.scrollPane.percY)
        {
            m_map.m_renzhe_main_01.y += 1;

            if (m_map.m_renzhe_main_01.y >= GRoot.inst.viewHeight)
            {
                m_map.m_renzhe_main_01.y = 0;
            }
        }
        // The current percentage is stored so the next scroll event can compare against it.
        m_mapMoveValue = m_map.m_list_gk.scrollPane.percY;
    }
    private void UpdateDiamondCount()
    {
        m_map.m_renzhe_up.m_diamond.text = ItemSystem.GetInstance().DiamondCount.ToString();
    }
    private void UpdateGoldCount()
    {
        m_map.m_renzhe_up.m_gold.text = ItemSystem.GetInstance().GoldCount.ToString();
    }
    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnCloseClick()
    {
        AudioManager.Instance.PlayBG((int)UISound.Start, 1f, true);
        // Clears PanelManager's GoToMap flag before closing through the button.
        PanelManager.GetInstance().GoToMap = false;
        PanelManager.GetInstance().RemoveCloseCallBack(ClosePanel);
        ClosePanel();
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    private void ClosePanel()
    {
        OnClosePanel(0f);
        // The callbacks run after the panel is closed, and nothing runs if none were added.
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
