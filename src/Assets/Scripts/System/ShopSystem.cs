/*
 * Sells shop entries and gift packs. Each purchase checks the price in the entry's currency,
 * spends it, logs it through UMengMannger and grants the contents. When once_key is not "-1", it
 * also sets that key in PlayerPrefs so GiftIsBuy can report it. Pack contents are semicolon lists
 * of ids and counts paired by index, and OpenBox routes each id to items, motors or roles. Init
 * collects the shop ids, restores the recharge state and restores the daily gift list, rebuilding
 * it when the day count from SystemTools changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum ShopType
{
    DIAMOND,
    GOLD,
    MOTOR,
    ROLE,
    BOX,
    TOOLCLIP,
    HEART
}

public class ShopSystem : Singleton<ShopSystem>
{
    //显示的所有道具
    protected List<int> m_allGoods = new List<int>();

    /// <summary>
    /// Stored as JSON under GamePrefs.rechargeprop; starts as NORECHARGE until loaded.
    /// </summary>
    private RechargeData m_rechargeData = new RechargeData(RechargeType.NORECHARGE);

    //获得所有的随机礼包信息
    private AllGiftData m_giftData = new AllGiftData();

    public override void Init()
    {
        GetAllGoodsId();
        GetRechargeData();
        GetAllGiftInfo();
    }

    public AllGiftData GetGiftData()
    {
        return m_giftData;
    }

    //获得充值数据
    private void GetRechargeData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.rechargeprop))
        {
            string data = PlayerPrefs.GetString(GamePrefs.rechargeprop);
            m_rechargeData = Tools.JsonToObject<RechargeData>(data);
        }
        else
        {
            // No saved value yet: store NORECHARGE so later loads find the key.
            m_rechargeData.m_type = RechargeType.NORECHARGE;
            SaveRechargeData();
        }
    }

    //充值数据
    public RechargeType RechargeData
    {
        get
        {
            return m_rechargeData.m_type;
        }
        // Every assignment is saved at once.
        set
        {
            m_rechargeData.m_type = value;
            SaveRechargeData();
        }
    }

    //储存数据
    private void SaveRechargeData()
    {
        PlayerPrefs.SetString(GamePrefs.rechargeprop, Tools.ObjectToJson(m_rechargeData));
    }

    protected void GetAllGoodsId()
    {
        // Collects every shop key in the table's enumeration order.
        foreach (KeyValuePair<int, shop> iter in ReadXml.Instance.m_shop)
        {
            m_allGoods.Add(iter.Key);
        }
    }

    //返回所有显示的道具id
    public List<int> GetAllShowGoodsId()
    {
        return m_allGoods;
    }

    //获得此道具的信息
    public shop GetGoodInfo(int p_id)
    {
        shop propInfo = null;

        // Scans all entries for a matching key; an id that is not in the table gives null.
        foreach (KeyValuePair<int, shop> iter in ReadXml.Instance.m_shop)
        {
            if (iter.Key == p_id)
            {
                propInfo = iter.Value;
                break;
            }
        }

        return propInfo;
    }

    //获得随机的情降信息
    public gift GetGiftInfo(int p_id)
    {
        gift propInfo = null;

        foreach (KeyValuePair<int, gift> iter in ReadXml.Instance.m_allGift)
        {
            if (iter.Key == p_id)
            {
                propInfo = iter.Value;
                break;
            }
        }

        return propInfo;
    }

    public int GetGiftId(int roleId)
    {
        int giftId = -1;

        // Returns the key of the first gift whose goods_itemid text equals the role id, so only a
        // gift listing that single id can match; returns -1 when none does.
        foreach (KeyValuePair<int, gift> iter in ReadXml.Instance.m_allGift)
        {
            if (iter.Value.goods_itemid == roleId.ToString())
            {
                giftId = iter.Key;
                break;
            }
        }

        return giftId;
    }

    public void BuyGoods(int p_id)
    {
        shop info = GetGoodInfo(p_id);

        // Money is checked and then spent before anything is granted; if the check fails, nothing
        // changes.
        if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(info.resourcetype), info.goods_price) == true)
        {
            SystemTools.MoneyIsGone(SystemTools.GetMoneyType(info.resourcetype), info.goods_price);
            UMengMannger.Instance.playerBuyItem(p_id, info.resourcetype, info.goods_price);
            // DIAMOND, GOLD and TOOLCLIP add goods_num plus goods_giftnum. MOTOR and ROLE unlock
            // the single id in goods_itemid. BOX has no branch here, so this method grants nothing
            // for it.
            switch (SystemTools.GetShopType(info.shop_type))
            {
                case ShopType.DIAMOND:
                    {
                        Singleton<ItemSystem>.GetInstance().DiamondCount += (int.Parse(info.goods_num) + info.goods_giftnum);
                        break;
                    }
                case ShopType.GOLD:
                    {
                        Singleton<ItemSystem>.GetInstance().GoldCount += (int.Parse(info.goods_num) + info.goods_giftnum);
                        break;
                    }
                case ShopType.MOTOR:
                    {
                        Singleton<MotorSystem>.GetInstance().OpenMotorOnOnce(int.Parse(info.goods_itemid));
                        break;
                    }
                case ShopType.ROLE:
                    {
                        Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(int.Parse(info.goods_itemid));
                        break;
                    }
                case ShopType.TOOLCLIP:
                    {
                        Singleton<ItemSystem>.GetInstance().ToolClip += (int.Parse(info.goods_num) + info.goods_giftnum);
                        break;
                    }
                case ShopType.HEART:
                    {
                        // HEART entries pair ids and counts by position: the id "105" adds to
                        // HeartNum, and every other id goes to the inventory. For example, ids
                        // "105;7" with counts "2;1" add 2 hearts and one of item 7.
                        string[] allNum = info.goods_num.Split(';');
                        string[] allId = info.goods_itemid.Split(';');

                        for (int i = 0; i < allId.Length; i++)
                        {
                            if (allId[i] == "105")
                            {
                                Singleton<PlayerInfoSystem>.GetInstance().HeartNum += int.Parse(allNum[i]);
                            }
                            else
                            {
                                Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(allId[i]), int.Parse(allNum[i]));
                            }
                        }
                        break;
                    }
            }

            //如果是一次性
            if (info.once_key != "-1")
            {
                PlayerPrefs.SetInt(info.once_key, 1);
            }
        }
    }

    //买了一次性礼包
    public List<itemInfo> BuyPropBox(int id)
    {
        // Returns null when the price cannot be paid; otherwise returns the list from OpenBox.
        gift info = GetGiftInfo(id);

        List<itemInfo> itemInfo = null;

        if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(info.resourcetype), info.goods_price) == true)
        {
            SystemTools.MoneyIsGone(SystemTools.GetMoneyType(info.resourcetype), info.goods_price);
            UMengMannger.Instance.playerBuyItem(id, info.resourcetype, info.goods_price);

            itemInfo = OpenBox(info);

            if (info.once_key != "-1")
            {
                PlayerPrefs.SetInt(info.once_key, 1);
            }
        }

        return itemInfo;
    }

    //买了非一次购买的礼包
    public List<itemInfo> BuyShopBox(int id)
    {
        shop info = GetGoodInfo(id);

        List<itemInfo> itemInfo = null;

        // A shop id missing from the table also returns null here.
        if (info != null && SystemTools.MoneyEnough(SystemTools.GetMoneyType(info.resourcetype), info.goods_price) == true)
        {
            SystemTools.MoneyIsGone(SystemTools.GetMoneyType(info.resourcetype), info.goods_price);
            UMengMannger.Instance.playerBuyItem(id, info.resourcetype, info.goods_price);

            itemInfo = OpenBox(info);

            if (info.once_key != "-1")
            {
                PlayerPrefs.SetInt(info.once_key, 1);
            }
        }

        return itemInfo;
    }

    public List<int> GetItemId(int id)
    {
        shop boxinfo = GetGoodInfo(id);

        // Returns the entry's ids as ints in the order they are listed.
        string[] strItemid = GetProp(boxinfo.goods_itemid);

        List<int> allId = new List<int>();

        for (int i = 0; i < strItemid.Length; i++)
        {
            allId.Add(int.Parse(strItemid[i]));
        }

        return allId;
    }

    //拆分道具
    private string[] GetProp(string str)
    {
        return str.Split(';');
    }

    //随机礼包
    public void GetShowGift()
    {
        int day = SystemTools.GetDayWeek();

        int passDay = SystemTools.GetDayPass();

        // Rebuilds when nothing was ever saved or when the stored day count differs from
        // SystemTools.GetDayPass, so the list changes at most once per day count.
        if (!PlayerPrefs.HasKey(GamePrefs.randomgift))
        {
            RefreshGift(passDay, day);
        }
        else
        {
            if (m_giftData.m_day != passDay)
            {
                RefreshGift(passDay, day);
            }
        }
    }

    //刷新礼包
    private void RefreshGift(int passday, int day)
    {
        m_giftData.m_allGift.Clear();

        foreach (KeyValuePair<int, gift> iter in ReadXml.Instance.m_allGift)
        {
            m_giftData.m_day = passday;

            // Only these five gift ids can appear. One copy is added for each entry of the gift's
            // goods_startime list that equals the weekday value from GetDayWeek. For example,
            // goods_startime "2;5" with a day of 5 adds the gift once.
            if (iter.Key == 1101 || iter.Key == 1102 || iter.Key == 1104 || iter.Key == 1105 || iter.Key == 1106)
            {
                string[] startWeek = GetWeek(iter.Value.goods_startime);
                string[] endWeek = GetWeek(iter.Value.goods_endtime);

                for (int i = 0; i < startWeek.Length; i++)
                {
                    if (day == int.Parse(startWeek[i]))
                    {
                        GiftData oneData = new GiftData();
                        oneData.m_gift = iter.Value;

                        m_giftData.m_allGift.Add(oneData);
                    }
                }
            }
        }

        SaveGiftInfo();
    }

    //获得信息
    private void GetAllGiftInfo()
    {
        if (PlayerPrefs.HasKey(GamePrefs.randomgift))
        {
            string data = PlayerPrefs.GetString(GamePrefs.randomgift);
            m_giftData = Tools.JsonToObject<AllGiftData>(data);
        }

        // The loaded data is then checked by GetShowGift, which can replace it when the day count
        // has changed.
        GetShowGift();
    }

    public void SaveGiftInfo()
    {
        PlayerPrefs.SetString(GamePrefs.randomgift, Tools.ObjectToJson(m_giftData));
    }

    //拆分时间
    private string[] GetWeek(string week)
    {
        return week.Split(';');
    }

    //打开礼包
    private List<itemInfo> OpenBox(gift Info)
    {
        string[] boxid = GetProp(Info.goods_itemid);
        string[] boxNum = GetProp(Info.goods_num);

        List<itemInfo> allItemInfo = new List<itemInfo>();

        // Each id is parsed and classified by SystemTools.WhatId. ITEM adds its count, MOTOR and
        // ROLE unlock the id without using the count, and NOTHING grants nothing. Every entry,
        // granted or not, is returned as its original strings. Counts are read at the same index,
        // so both lists need the same length.
        for (int i = 0; i < boxid.Length; i++)
        {
            //判断是什么
            switch (SystemTools.WhatId(int.Parse(boxid[i])))
            {
                case IdType.ITEM:
                    {
                        Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(boxid[i]), int.Parse(boxNum[i]));

                        break;
                    }
                case IdType.MOTOR:
                    {
                        Singleton<MotorSystem>.GetInstance().OpenMotorOnOnce(int.Parse(boxid[i]));

                        break;
                    }
                case IdType.NOTHING:
                    {
                        break;
                    }
                case IdType.ROLE:
                    {
                        Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(int.Parse(boxid[i]));
                        break;
                    }
            }

            itemInfo one = new itemInfo(boxid[i], boxNum[i]);
            allItemInfo.Add(one);
        }

        return allItemInfo;
    }

    //打开礼包
    private List<itemInfo> OpenBox(shop Info)
    {
        // Same steps as the gift overload, reading the shop entry's fields.
        string[] boxid = GetProp(Info.goods_itemid);
        string[] boxNum = GetProp(Info.goods_num);

        List<itemInfo> allItemInfo = new List<itemInfo>();

        for (int i = 0; i < boxid.Length; i++)
        {
            //判断是什么
            switch (SystemTools.WhatId(int.Parse(boxid[i])))
            {
                case IdType.ITEM:
                    {
                        Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(boxid[i]), int.Parse(boxNum[i]));

                        break;
                    }
                case IdType.MOTOR:
                    {
                        Singleton<MotorSystem>.GetInstance().OpenMotorOnOnce(int.Parse(boxid[i]));

                        break;
                    }
                case IdType.NOTHING:
                    {
                        break;
                    }
                case IdType.ROLE:
                    {
                        Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(int.Parse(boxid[i]));
                        break;
                    }
            }

            itemInfo one = new itemInfo(boxid[i], boxNum[i]);
            allItemInfo.Add(one);
        }

        return allItemInfo;
    }

    //这个是否已经拥有了
    public bool BoxPropIsHave(int p_id)
    {
        shop propInfo = GetGoodInfo(p_id);

        // True only when every listed id is a role or motor that is already owned. The first id of
        // any other kind ends the scan with false.
        bool roleIsHave = true;
        string[] allProp = GetProp(propInfo.goods_itemid);
        for (int i = 0; i < allProp.Length; i++)
        {
            if (IsRoleId(int.Parse(allProp[i])))
            {
                roleIsHave = roleIsHave && Singleton<RoleSystem>.GetInstance().GetRoleData(int.Parse(allProp[i])).have;
            }
            else if (IsMotorId(int.Parse(allProp[i])))
            {
                roleIsHave = roleIsHave && Singleton<MotorSystem>.GetInstance().GetMotorData(int.Parse(allProp[i])).have;
            }
            else
            {
                roleIsHave = false;
                break;
            }
        }

        return roleIsHave;
    }

    //这个是否已经拥有了
    public bool GiftBoxPropIsHave(int p_id)
    {
        gift propInfo = GetGiftInfo(p_id);

        // Checks the gift's listed roles and motors against ownership as BoxPropIsHave does, but
        // an id of any other kind ends the scan with true.
        bool roleIsHave = true;
        string[] allProp = GetProp(propInfo.goods_itemid);
        for (int i = 0; i < allProp.Length; i++)
        {
            if (IsRoleId(int.Parse(allProp[i])))
            {
                roleIsHave = roleIsHave && Singleton<RoleSystem>.GetInstance().GetRoleData(int.Parse(allProp[i])).have;
            }
            else if (IsMotorId(int.Parse(allProp[i])))
            {
                roleIsHave = roleIsHave && Singleton<MotorSystem>.GetInstance().GetMotorData(int.Parse(allProp[i])).have;
            }
            else
            {
                roleIsHave = true;
                break;
            }
        }

        return roleIsHave;
    }

    public itemInfo GetRechargeRoleInfo()
    {
        gift info = GetGiftInfo(1103);

        string[] allstrId = GetProp(info.goods_itemid);

        // Gift 1103's first listed id is returned alone with count "1"; GetRechargeInfo returns
        // the rest of its entries.
        itemInfo getinfo = new itemInfo(allstrId[0], "1");

        return getinfo;
    }

    public List<itemInfo> GetRechargeInfo()
    {
        gift info = GetGiftInfo(1103);

        string[] allstrId = GetProp(info.goods_itemid);
        string[] allstrNum = GetProp(info.goods_num);

        List<itemInfo> allinfo = new List<itemInfo>();

        // Starts at 1 to skip the entry that GetRechargeRoleInfo returns.
        for (int i = 1; i < allstrId.Length; i++)
        {
            itemInfo getinfo = new itemInfo(allstrId[i], allstrNum[i]);

            allinfo.Add(getinfo);
        }

        return allinfo;
    }

    //是不是角色的id
    public bool IsRoleId(int id)
    {
        bool yes = false;

        // Linear scan over the role table's keys; it gives the same answer as a key check on that
        // dictionary.
        foreach (KeyValuePair<int, role> iter in ReadXml.Instance.m_Role)
        {
            if (iter.Key == id)
            {
                yes = true;
                break;
            }
        }

        return yes;
    }

    //是不是快艇的id
    public bool IsMotorId(int id)
    {
        bool yes = false;

        foreach (KeyValuePair<int, motorboat> iter in ReadXml.Instance.m_motorboat)
        {
            if (iter.Key == id)
            {
                yes = true;
                break;
            }
        }

        return yes;
    }

    public bool GiftIsBuy(int id)
    {
        // Indexing the table throws KeyNotFoundException for an unknown id. A purchase counts only
        // when the key is not "-1" and one of the buy methods has written it.
        string key = ReadXml.Instance.m_allGift[id].once_key;

        bool yes = false;
        if (key != "-1" && PlayerPrefs.HasKey(key))
        {
            yes = true;
        }

        return yes;
    }
}
