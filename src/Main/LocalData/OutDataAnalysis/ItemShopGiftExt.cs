/*
 * Shop banner item that starts a payment on click and, once payment succeeds, shows the bought
 * rewards. SetItemInfo fills the banner from either a shop row or a gift row and records which id
 * to pay for; OnItemClick hands that id to SDKMannger.SetPayFunc with a success callback. The
 * callback splits the returned items into plain items and model ids: models go to a ModelPropPanel
 * first, whose close calls GetProp, which shows a FishPropPanel for the items, disposes this
 * banner and then runs the stored callback.
 */
using UnityEngine;
using System.Collections.Generic;
using Talvenor.Shop;
using FairyGUI;

/// <summary>
/// 商城礼包
/// </summary>
public class ItemShopGiftExt : UI_shop_banner_main
{
    /// <summary>
    /// Filled only by the shop overload of SetItemInfo; each call appends with +=, so calling it
    /// twice makes GetProp invoke the callback twice.
    /// </summary>
    SystemTools.VoidCallBack m_call;
    /// <summary>
    /// Stays -1 unless the shop overload ran; OnItemClick uses that -1 to choose the gift payment
    /// path.
    /// </summary>
    int shopId = -1;
    int giftId = -1;
    List<itemInfo> item = new List<itemInfo>();
    List<int> model = new List<int>();

    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
        onClick.Add(OnItemClick);
    }

    public void SetItemInfo(shop info, SystemTools.VoidCallBack call)
    {
        shopId = info.goods_id;
        m_call += call;
        m_zzq_01.url = UIPackage.GetItemURL("Shop", info.goods_icon);
        // The price texts are appended rather than assigned, so text from the UI asset acts as a
        // prefix and a second SetItemInfo call appends the price again.
        m_font_yuanjia01.text += info.goods_primecost;
        m_font_yuanjia02.text += info.goods_primecost;
        m_n5.m_title_01.text += info.goods_price.ToString() + "元";
    }

    public void SetItemInfo(gift info)
    {
        giftId = info.goods_id;
        m_zzq_01.url = UIPackage.GetItemURL("Shop", info.goods_icon);
        m_font_yuanjia01.text += info.goods_primecost;
        m_font_yuanjia02.text += info.goods_primecost;
        m_n5.m_title_01.text += info.goods_price.ToString() + "元";
    }

    void OnItemClick()
    {
        if (shopId != -1)
        {
            SDKMannger.Instance.SetPayFunc(BuyShopSuccessCall, null, shopId,-1);
        }
        else {
            SDKMannger.Instance.SetPayFunc(SDKCall, null, giftId,-1);
        }
    }

    void BuyShopSuccessCall()
    {
        // Both lists are cleared first so entries from an earlier purchase are not shown again.
        item.Clear();
        model.Clear();
        List<itemInfo> Items = Singleton<ShopSystem>.GetInstance().BuyShopBox(shopId);

        for (int i = 0; i < Items.Count; i++)
        {
            // WhatId sorts each returned id: ITEM entries are kept whole for the prop panel,
            // NOTHING ids are only logged, and every other type is collected as a model id.
            switch (SystemTools.WhatId(Items[i].itemid))
            {
                case IdType.ITEM:
                    item.Add(Items[i]);
                    break;;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！" + Items[i].itemid);
                    break;
                default:
                    model.Add(Items[i].itemid);
                    break;
            }
        }
        // With models present, the item panel waits until the model panel closes and calls
        // GetProp; otherwise GetProp runs at once.
        if (model.Count != 0)
        {
            ModelPropPanel panel = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            panel.SetModelList(model);
            panel.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
    }

    void SDKCall()
    {
        
        List<itemInfo> Items = Singleton<ShopSystem>.GetInstance().BuyPropBox(giftId);

        for (int i = 0; i < Items.Count; i++)
        {
            switch (SystemTools.WhatId(Items[i].itemid))
            {
                case IdType.ITEM:
                    item.Add(Items[i]);
                    break; ;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！" + Items[i].itemid);
                    break;
                default:
                    model.Add(Items[i].itemid);
                    break;
            }
        }
        if (model.Count != 0)
        {
            ModelPropPanel panel = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            panel.SetModelList(model);
            panel.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
    }

    void GetProp()
    {
        if (item.Count != 0)
        {
            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            panel.SetProp(item);
        }
        // Dispose runs before the stored callback, so the callback sees this banner already
        // disposed.
        Dispose();
        if (m_call != null)
        {
            m_call();
        }
    }
}
