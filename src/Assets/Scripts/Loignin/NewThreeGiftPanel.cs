/*
 * Offers three fixed gift boxes (ids 1107, 1125 and 1127) as buttons in a shop popup. Each button
 * shows its price from the gift config and is hidden once GiftIsBuy reports that gift bought.
 * Clicks are wired only after the opening animation finishes, and a click records the pending gift
 * and hands payment to SDKMannger with BuyBoxSuccessCall as the success callback. On success the
 * box contents are split into item entries and model ids and shown in a chain: ModelPropPanel if
 * there are models, then FishPropPanel if there are items, then this panel closes.
 */
using System.Collections.Generic;
using static SystemTools;
using Talvenor.Shop;
using UnityEngine;
using DG.Tweening;
public class NewThreeGiftPanel : BasePanelManager
{
    private UI_con_threeGift m_panel;
    /// <summary>
    /// Gift id of the last clicked button. BuyBoxSuccessCall grants whatever this holds when
    /// payment reports success, so a later click before that success replaces the pending gift.
    /// </summary>
    private int m_shopId;

    private int m_giftId1 = 1107;
    private int m_giftId2 = 1125;
    private int m_giftId3 = 1127;

    /// <summary>
    /// Rewards of the last purchase, refilled by BuyBoxSuccessCall and read by GetProp after the
    /// model panel closes. item keeps the ITEM-type entries and model keeps the ids of every other
    /// recognised type.
    /// </summary>
    private List<itemInfo> item = new List<itemInfo>();
    private List<int> model = new List<int>();

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "con_threeGift");
        }
    }

    protected override void ViewInit()
    {
        m_panel = m_mainView.ui as UI_con_threeGift;

        gift data1 = ReadXml.Instance.m_allGift[m_giftId1];
        gift data2 = ReadXml.Instance.m_allGift[m_giftId2];
        gift data3 = ReadXml.Instance.m_allGift[m_giftId3];

        // The label shows the configured price followed by the currency character, so a
        // goods_price of 6 reads "6元".
        m_panel.m_gift.m_shop_button_new2_1.m_title_01.text = data1.goods_price.ToString() + "元";
        m_panel.m_gift.m_shop_button_new2_2.m_title_01.text = data2.goods_price.ToString() + "元";
        m_panel.m_gift.m_shop_button_new2_3.m_title_01.text = data3.goods_price.ToString() + "元";

        // Buttons get their click handlers only when the opening animation completes, so they
        // can't be pressed mid-animation.
        m_panel.m_gift.m_OpenPanel.Play(BindEvent);

        if (Singleton<ShopSystem>.GetInstance().GiftIsBuy(1107))
        {
            m_panel.m_gift.m_shop_button_new2_1.visible = false;
        }
        if (Singleton<ShopSystem>.GetInstance().GiftIsBuy(1125))
        {
            m_panel.m_gift.m_shop_button_new2_2.visible = false;
        }
        if (Singleton<ShopSystem>.GetInstance().GiftIsBuy(1127))
        {
            m_panel.m_gift.m_shop_button_new2_3.visible = false;
        }
    }

    private void BindEvent()
    {
        m_panel.m_gift.m_shop_button_new2_1.onClick.Add(OnOneClick);
        m_panel.m_gift.m_shop_button_new2_2.onClick.Add(OnTwoClick);
        m_panel.m_gift.m_shop_button_new2_3.onClick.Add(OnThreeClick);

        m_panel.m_gift.m_btn_close.onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(141);
        m_panel.m_gift.m_ClosePanel.Play(ClosePanel);
    }

    private void OnOneClick()
    {
        AudioManager.Instance.Play(141);
        m_shopId = m_giftId1;
        SDKMannger.Instance.SetPayFunc(BuyBoxSuccessCall, null, m_giftId1);
    }

    private void OnTwoClick()
    {
        AudioManager.Instance.Play(141);
        m_shopId = m_giftId2;
        SDKMannger.Instance.SetPayFunc(BuyBoxSuccessCall, null, m_giftId2);
    }

    private void OnThreeClick()
    {
        AudioManager.Instance.Play(141);
        m_shopId = m_giftId3;
        SDKMannger.Instance.SetPayFunc(BuyBoxSuccessCall, null, m_giftId3);
    }


    private void BuyBoxSuccessCall()
    {
        List<itemInfo> info = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_shopId);
        item.Clear();
        model.Clear();

        for (int j = 0; j < info.Count; j++)
        {
            // Entries that WhatId classes as NOTHING are logged and dropped, so they reach neither
            // list.
            switch (WhatId(info[j].itemid))
            {
                case IdType.ITEM:
                    item.Add(info[j]);
                    break;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！" + info[j].itemid);
                    break;
                default:
                    model.Add(info[j].itemid);
                    break;
            }
        }

        // Runs after BuyPropBox has granted the box.
        Singleton<ShopSystem>.GetInstance().SaveGiftInfo();

        //播放模型
        if (model.Count != 0)
        {
            // For a box yielding two items and one model, the model panel shows first. Closing it
            // runs GetProp, which shows the two items, and closing that closes this panel.
            ModelPropPanel m = CreatePanel<ModelPropPanel>("ModelPropPanel");
            m.SetModelList(model);
            m.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
    }

    //给道具
    private void GetProp()
    {
        if (item.Count != 0)
        {
            FishPropPanel p = CreatePanel<FishPropPanel>("FishPropPanel");
            p.SetProp(item);
            p.SetCloseCallBack(ClosePanel);
        }
        else
        {
            ClosePanel();
        }
    }

    private void ClosePanel()
    {
        OnClosePanel();
    }
}
