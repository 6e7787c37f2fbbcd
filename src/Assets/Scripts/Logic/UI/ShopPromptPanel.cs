/*
 * Shows a purchase pop-up for one of two gift packs. After creating the panel, the caller must
 * call SetFaceInfo: id 1009 selects page 1 and id 1008 selects page 0. Each page plays its own
 * open transition, binds its close and buy buttons, and shows the original and current prices.
 * Buying calls BuyGoods, runs the buy callbacks, closes the pop-up, and opens ModelPropPanel with
 * the pack's item ids. Escape or the close button plays the page's close transition before
 * removing the panel.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor;
using Talvenor.Shop;
using UnityEngine;

/// <summary>
/// 商店提示弹窗
/// </summary>
public class ShopPromptPanel : BasePanelManager
{
    private UI_shop_libao m_shop;

    /// <summary>
    /// Set from the goods id. It decides which page is shown, which close transition plays and
    /// which pack's items are listed after buying.
    /// </summary>
    private PromptType m_type;

    /// <summary>
    /// 购买回调
    /// </summary>
    private SystemTools.VoidCallBack m_getCallBack;

    /// <summary>
    /// Kept so that OnBuyClick buys the good the caller passed in.
    /// </summary>
    private int m_id;

    /// <summary>
    /// 获取容器
    /// </summary>
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_libao"); }
    }

    /// <summary>
    /// 设置购买回调
    /// </summary>
    /// <param name="call">回调函数</param>
    public void SetGetCallBack(SystemTools.VoidCallBack call)
    {
        m_getCallBack += call;
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    protected override void ViewInit()
    {
        // Only caches the view. Nothing is bound or animated until SetFaceInfo runs.
        m_shop = (UI_shop_libao)m_mainView.ui;

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && m_zorder == GameUIPanelController.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }

    /// <summary>
    /// 设置提示信息
    /// </summary>
    /// <param name="id">商品ID</param>
    public void SetFaceInfo(int id)
    {
        m_id = id;
        // Any other id leaves m_type as it was, so the page chosen below follows that earlier
        // value.
        switch (id)
        {
            case 1009:
                m_type = PromptType.boat;
                break;
            case 1008:
                m_type = PromptType.role;
                break;
        }

        switch (m_type)
        {
            case PromptType.boat:
                InitBoat();
                break;
            case PromptType.role:
                InitRole();
                break;
        }
    }

    void InitBoat()
    {
        m_shop.m_c1.selectedIndex = 1;
        m_shop.m_shop_ban_02_2.m_OpenPanel.Play();
        m_shop.m_shop_ban_02_2.m_Close.onClick.Add(OnCloseClick);
        m_shop.m_shop_ban_02_2.m_Open_06.onClick.Add(OnBuyClick);
        // With a prime cost of 30 and a price of 18, the labels read "原价 30元" and "现价 18元".
        m_shop.m_shop_ban_02_2.m_font_yuanjia.text = "原价 " + (ShopSystem.GetInstance().GetGoodInfo(1009).goods_primecost).ToString()+"元";
        m_shop.m_shop_ban_02_2.m_font_xianjia.text = "现价 " + (ShopSystem.GetInstance().GetGoodInfo(1009).goods_price).ToString()+"元";
    }

    void InitRole()
    {
        m_shop.m_c1.selectedIndex = 0;
        m_shop.m_shop_ban_01_1.m_OpenPanel.Play();
        m_shop.m_shop_ban_01_1.m_Close.onClick.Add(OnCloseClick);
        m_shop.m_shop_ban_01_1.m_Open_06.onClick.Add(OnBuyClick);
        m_shop.m_shop_ban_01_1.m_font_yuanjia.text = "原价 " + (ShopSystem.GetInstance().GetGoodInfo(1008).goods_primecost).ToString()+"元";
        m_shop.m_shop_ban_01_1.m_font_xianjia.text = "现价 " + (ShopSystem.GetInstance().GetGoodInfo(1008).goods_price).ToString()+"元";
    }

    void OnBuyClick()
    {

        ShopSystem.GetInstance().BuyGoods(m_id);
        if (m_getCallBack != null)
        {
            m_getCallBack();
        }

        // The pop-up is removed before the model panel opens on top.
        ClosePanel();

        // Picks the item list by page type rather than by m_id.
        List<int> list = ShopSystem.GetInstance().GetItemId(m_type == PromptType.boat ? 1009 : 1008);

        ModelPropPanel m = CreatePanel<ModelPropPanel>("ModelPropPanel", point: -5f);
        m.SetModelList(list);
    }

    /// <summary>
    /// 取消点击
    /// </summary>
    void OnCloseClick()
    {
        // Plays the close transition of the page that is shown, and ClosePanel runs when it ends.
        switch (m_type)
        {
            case PromptType.boat:
                m_shop.m_shop_ban_02_2.m_ClosePanel.Play(ClosePanel);
                break;
            case PromptType.role:
                m_shop.m_shop_ban_01_1.m_ClosePanel.Play(ClosePanel);
                break;
        }
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    void ClosePanel()
    {
        OnClosePanel();
    }
}
