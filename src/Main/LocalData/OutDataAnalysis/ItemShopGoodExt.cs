/*
 * Shop goods cell: ConstructFromXML binds child widgets by name, SetItemInfo fills them from the
 * ShopSystem row for one goods id, and a click buys it. Goods with resource type 104 are paid
 * through SDKMannger.SetPayFunc, except id 1012, which opens a GiftPanel; other currencies are
 * spent directly when MoneyEnough holds, or a Gift2Panel is offered when they fall short.
 * BuySuccessCall grants the paid goods, boxes 1010 and 1011 through BuyShopBox, and then hands the
 * stored buy callback to Timers.CallLater.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;

public class ItemShopGoodExt : GComponent
{
    GLoader m_goodIcon;
    GTextField m_moneyNum; 
    GTextField m_goodName;
    GLoader m_moneyIcon;
    Controller m_ctrl;
    Controller m_ctrlGift;
    GTextField m_numText;
    /// <summary>
    /// Goods id set by SetItemInfo and read again on every click and purchase, so SetItemInfo must
    /// run before the cell can be clicked.
    /// </summary>
    int m_id;

    /// <summary>
    /// Appended with += on each SetItemInfo call, so repeated calls stack the callback.
    /// </summary>
    SystemTools.VoidCallBack m_buyCall;
    List<itemInfo> item = new List<itemInfo>();
    List<int> model = new List<int>();
    public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
    {
        base.ConstructFromXML(cxml);
        m_goodIcon = GetChild("Shop_usually_02").asLoader;
        m_moneyNum = GetChild("Shop_usually_03").asTextField;
        m_goodName = GetChild("Shop_usually_04").asTextField;
        m_moneyIcon = GetChild("zzq_hb").asLoader;
        m_ctrl = GetController("c1");
        m_ctrlGift = GetController("c2");
        m_numText = GetChild("currency_05").asTextField;
        onClick.Add(OnItemClick);
    }

    public void SetItemInfo(int id, SystemTools.VoidCallBack call)
    {
        m_id = id;
        m_buyCall += call;
        shop shopData = Singleton<ShopSystem>.GetInstance().GetGoodInfo(id);
        m_goodIcon.url = SystemTools.GetShopGoodsIconUrl(shopData.goods_icon);
        m_goodName.text = shopData.goods_name;
        m_moneyNum.text = shopData.goods_price.ToString();
        // Resource type 104 gets a 元 suffix and 101 a 钻石 suffix; any other type shows just the
        // number.
        if (shopData.resourcetype == 104)
        {
            m_moneyNum.text += "元";
        }
        else if(shopData.resourcetype == 101)
        {
            m_moneyNum.text += "钻石";
        }
        m_moneyIcon.url = SystemTools.GetMoneyIcon(SystemTools.GetMoneyType(shopData.resourcetype));
        
        // A shop_type 5 row whose box ShopSystem reports as already held has its click handler
        // removed, so it can no longer be bought.
        if (shopData.shop_type == 5&& Singleton<ShopSystem>.GetInstance().BoxPropIsHave(m_id))
        {
            AllPropHave();
        }
        if (shopData.goods_giftnum != 0)
        {
            m_ctrlGift.selectedIndex = 1;
            // Shows the bonus as a whole percentage of the base count with integer division:
            // goods_giftnum 20 with goods_num "100" shows 20, and 1 with "3" shows 33. goods_num
            // must parse as a single integer here or int.Parse throws.
            m_numText.text = (shopData.goods_giftnum * 100 / int.Parse(shopData.goods_num)).ToString();
        }
    }

    void AllPropHave()
    {
        Debug.Log("设置为已经购买！");
        onClick.Remove(OnItemClick);
    }

    void OnItemClick(EventContext context)
    {
        AudioManager.Instance.Play(141);
        shop shopData = Singleton<ShopSystem>.GetInstance().GetGoodInfo(m_id);
        if (shopData.resourcetype == 104)
        {
            // Among 104-priced goods, 1012 opens a GiftPanel instead of paying; 1010, 1011 and all
            // other ids call SetPayFunc with the same arguments.
            if (m_id == 1012)
            {
                GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", 0f);
                panel.SetInfo(m_id);
            }
            else if (m_id == 1010 || m_id == 1011)
            {
                SDKMannger.Instance.SetPayFunc(BuySuccessCall, null, m_id,-1);
            }
            else
            {
                SDKMannger.Instance.SetPayFunc(BuySuccessCall, null, m_id,-1);
            }
        }
        else if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(shopData.resourcetype), shopData.goods_price))
        {
            Singleton<ShopSystem>.GetInstance().BuyGoods(m_id);
            List<PropItemInfo> itemList = new List<PropItemInfo>();
            itemList.Add(new PropItemInfo(int.Parse(shopData.goods_itemid), int.Parse(shopData.goods_num) + shopData.goods_giftnum));
            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            panel.SetProp(itemList);
        }
        else
        {
            // Short of gold offers gift 1115 and short of diamonds gift 1114; any other currency
            // shows nothing.
            MoneyType moneyType = SystemTools.GetMoneyType(shopData.resourcetype);
            if (moneyType == MoneyType.GOLD)
            {
                Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                panel.SetGiftId(1115);
            }
            else if (moneyType == MoneyType.DIAMOND)
            {
                Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                panel.SetGiftId(1114);
            }
        }
    }

    void BuySuccessCall()
    {
        item.Clear();
        model.Clear();
        // Boxes 1010 and 1011 use the ITEM/NOTHING/model split: models are shown first and the
        // items after the model panel closes.
        if (m_id == 1010 || m_id == 1011)
        {
            List<itemInfo> Items = Singleton<ShopSystem>.GetInstance().BuyShopBox(m_id);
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
        else if (m_id == 1012)
        {
            
        }
        else
        {
            // Other paid goods re-check MoneyEnough before calling BuyGoods; when funds fall short
            // the same 1115/1114 gift offer as in OnItemClick appears.
            AudioManager.Instance.Play(142);
            shop shopData = Singleton<ShopSystem>.GetInstance().GetGoodInfo(m_id);
            if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(shopData.resourcetype), shopData.goods_price))
            {
                Singleton<ShopSystem>.GetInstance().BuyGoods(m_id);
                List<PropItemInfo> itemList = new List<PropItemInfo>();
                // Grants each ';'-separated goods_itemid with the count at the same position in
                // goods_num, e.g. ids "5;6" with counts "1;3" give one of 5 and three of 6;
                // goods_num needs at least as many entries as goods_itemid.
                string[] goodsNum = shopData.goods_num.Split(';');
                string[] goods_itemid = shopData.goods_itemid.Split(';');
                for (int i = 0; i < goods_itemid.Length; i++)
                {
                    itemList.Add(new PropItemInfo(int.Parse(goods_itemid[i]), int.Parse(goodsNum[i])));
                }
                FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
                panel.SetProp(itemList);
            }
            else
            {
                MoneyType moneyType = SystemTools.GetMoneyType(shopData.resourcetype);
                if (moneyType == MoneyType.GOLD)
                {
                    Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                    panel.SetGiftId(1115);
                }
                else if (moneyType == MoneyType.DIAMOND)
                {
                    Gift2Panel panel = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
                    panel.SetGiftId(1114);
                }
            }
        }
        // Reached on every branch above, including 1012; the buy callback runs later through
        // Timers rather than inside this payment callback.
        Timers.inst.CallLater(Remove);
    }

    /// <summary>
    /// The object parameter matches the signature CallLater expects and is not read.
    /// </summary>
    void Remove(object param)
    {
        if (m_buyCall != null)
        {
            m_buyCall();
        }
    }

    /// <summary>
    /// Shows only the collected items; the buy callback is left to Remove and the cell is not
    /// disposed here.
    /// </summary>
    void GetProp()
    {
        if (item.Count != 0)
        {
            FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            panel.SetProp(item);
        }
    }
}
