/*
 * Shows the shop list and keeps the gold and diamond labels live. It subscribes to the currency
 * change events in ViewInit and removes those handlers in OnCloseClick. AddGoods rebuilds the list
 * each time it runs. It first adds the gift banners for goods 1136 and 1133 when the matching
 * player flags are set, then adds every show-listed good that passes the once-purchase, SDK
 * box-state and goods-state checks. Shop type 5 goods become gift banners; other types become
 * regular items that can trigger a full rebuild. ExtendInit registers the extension classes that
 * AddGoods casts to.
 */
using FairyGUI;
using System.Collections.Generic;
using System;
using Talvenor;
using Talvenor.Shop;
using UnityEngine;

/// <summary>
/// 商店界面
/// </summary>
public class ShopPanel : BasePanelManager
{
    /// <summary>
    /// 获取容器
    /// </summary>
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "Shop"); }
    }

    /// <summary>
    /// 商店
    /// </summary>
    private UI_Shop m_shop;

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
        m_closeCallBack += call;
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    protected override void ViewInit()
    {
        // Records one shop-open event each time the panel initialises.
        UMengMannger.Instance.logPlayerOpenShopCount();
        m_shop = (UI_Shop)m_mainView.ui;
        // These handlers stay registered until OnCloseClick removes them, so the labels track
        // currency changes while the panel is open.
        ItemSystem.GetInstance().AddGoldCountEvent(UpdataGoldNum);
        ItemSystem.GetInstance().AddDiamondCountEvent(UpdataDiamondNum);
        AddGoods();
        PlayOpenPanelAni(BindEvent);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && m_zorder == GameUIPanelController.Instance.GetOrder())
        {
            OnCloseClick();
        }
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    void BindEvent()
    {
        m_shop.m_Shop_03.m_Chest_Title_01_03.onClick.Add(OnCloseClick);
    }

    /// <summary>
    /// 添加货品
    /// </summary>
    protected void AddGoods()
    {
        // Clears the old entries, because regular items call AddGoods again to rebuild the whole
        // list.
        GObject[] gObjectArr = m_shop.m_Shop_02.GetChildren();
        for (int i = 0; i < gObjectArr.Length; i++)
        {
            gObjectArr[i].Dispose();
        }

        // The flagged banners are added before the loop, so they sit at the top of the list.
        if (PlayerInfoSystem.GetInstance().TryAngle)
        {
            shop info = ShopSystem.GetInstance().GetGoodInfo(1136);
            ItemShopGiftExt item = (ItemShopGiftExt)UIPackage.CreateObject("Shop", "shop_banner_main");
            item.SetItemInfo(info, RefreshList);
            m_shop.m_Shop_02.AddChild(item);
        }

        if (PlayerInfoSystem.GetInstance().TryTalvenor)
        {
            shop info = ShopSystem.GetInstance().GetGoodInfo(1133);
            ItemShopGiftExt item = (ItemShopGiftExt)UIPackage.CreateObject("Shop", "shop_banner_main");
            item.SetItemInfo(info, RefreshList);
            m_shop.m_Shop_02.AddChild(item);
        }

        List<int> idList = ShopSystem.GetInstance().GetAllShowGoodsId();


        for (int i = 0; i < idList.Count; i++)
        {
            bool show = false;

            // A once_key of "-1" means no one-time limit. Any other key hides the good once
            // PlayerPrefs holds that key.
            if (ShopSystem.GetInstance().GetGoodInfo(idList[i]).once_key != "-1")
            {
                if (!PlayerPrefs.HasKey(ShopSystem.GetInstance().GetGoodInfo(idList[i]).once_key))
                {
                    show = true;
                }
            }
            else { show = true; }

            // The box-state check overrides the key check: a state of 0 hides the good. Otherwise
            // a goods_state of 2 hides it. For example, key "-1" with box state 1 and goods_state
            // 0 is shown, while goods_state 2 is hidden.
            if (SDKMannger.Instance.getBoxState(ShopSystem.GetInstance().GetGoodInfo(idList[i]).cdrp) == 0)
            {
                show = false;
            }
            else
            {

                if (ShopSystem.GetInstance().GetGoodInfo(idList[i]).goods_state == 2)
                {
                    show = false;
                }

            }

            if (show)
            {
                shop info = ShopSystem.GetInstance().GetGoodInfo(idList[i]);

                // Type 5 goods become gift banners, except 1133 and 1136, which the flagged block
                // above adds.
                if (info.shop_type != 5)
                {
                    ItemShopGoodExt item = (ItemShopGoodExt)UIPackage.CreateObject("Shop", "Shop_usually");
                    // Hands AddGoods to the item so that it can request a full list rebuild.
                    item.SetItemInfo(idList[i], AddGoods);
                    m_shop.m_Shop_02.AddChild(item);
                }
                else
                {
                    if ((info.goods_id != 1133) && (info.goods_id != 1136))
                    {
                        ItemShopGiftExt item = (ItemShopGiftExt)UIPackage.CreateObject("Shop", "shop_banner_main");
                        item.SetItemInfo(info, RefreshList);
                        m_shop.m_Shop_02.AddChild(item);
                    }
                }
            }
        }
    }

    void RefreshList()
    {
        // Only recomputes the list bounds, without rebuilding it. Gift banners get this lighter
        // refresh.
        m_shop.m_Shop_02.EnsureBoundsCorrect();
    }

    /// <summary>
    /// 扩张初始化
    /// </summary>
    protected override void ExtendInit()
    {

        UIPackage.AddPackage("fairyGui/Main");
        // These registrations must happen before AddGoods, or the casts on the objects created
        // there would fail.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Shop", "Shop_usually"), typeof(ItemShopGoodExt));
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Shop", "shop_banner_main"), typeof(ItemShopGiftExt));
    }

    /// <summary>
    /// 加钻石按钮点击
    /// </summary>
    /// <param name="context">参数</param>
    private void OnPlusDiamondClick(EventContext context)
    {

    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        // Removes the handlers added in ViewInit before the close animation, so currency changes
        // no longer touch this view.
        ItemSystem.GetInstance().RemoveGoldCountEvent(UpdataGoldNum);
        ItemSystem.GetInstance().RemoveDiamondEvent(UpdataDiamondNum);
        PlayClosePanelAni(CloseCallBack);

    }


    /// <summary>
    /// 关闭回调
    /// </summary>
    void CloseCallBack()
    {
        // The caller's callbacks run before OnClosePanel here, the reverse of the order in the
        // sign-in panel.
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
        OnClosePanel();
        int point = UnityEngine.Random.Range(0,2);
    }

    /// <summary>
    /// 更新金币数量
    /// </summary>
    void UpdataGoldNum()
    {
        m_shop.m_Shop_03.m_Chest_Title_01_02.m_currency_05.text = ItemSystem.GetInstance().GoldCount.ToString();
    }

    /// <summary>
    /// 更新钻石数量
    /// </summary>
    void UpdataDiamondNum()
    {
        m_shop.m_Shop_03.m_Chest_Title_01_02.m_currency_06.text = ItemSystem.GetInstance().DiamondCount.ToString();
    }

    string BoxName
    {
        get
        {
            return m_shop.m_Shop_04.text;
        }
        set
        {
            m_shop.m_Shop_04.text = value;
        }
    }
}
