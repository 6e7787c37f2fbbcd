/*
 * Keeps the player's fish in three parallel lists saved as JSON in PlayerPrefs: ownership, level,
 * and when each fish started producing. Init copies fish ids from the ReadXml fish table, then
 * loads ownership and timer data. Saved entries are matched to ids by m_fishId, so every list
 * stays index-aligned with m_allFishId. Output builds up from a fish's start time in cycles of
 * output_count hours, up to depot_max; harvesting grants random items and restarts the timer.
 * Levelling spends items from the row for the current level, and ownership and timers tie into
 * FishBoxSystem through each fish's aquaria_id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FishSystem : Singleton<FishSystem>
{

    /// <summary>
    /// Fish ids in the fish table's key order. GetIndex maps an id to its position, which is also
    /// its position in both data lists.
    /// </summary>
    protected List<int> m_allFishId = new List<int>();
    /// <summary>
    /// Ownership and level per fish, aligned with m_allFishId.
    /// </summary>
    protected List<FishData> m_allFishData = new List<FishData>();
    /// <summary>
    /// Production start time per fish in DateTime ticks, aligned with m_allFishId; -1 means the
    /// timer has not started.
    /// </summary>
    protected List<FishTimeData> m_allFishTimeData = new List<FishTimeData>();

    public override void Init()  //区分开放的和未开放的，新鱼的开放，鱼的升级。
    {
        // Ids must exist before the two loaders run, because both iterate m_allFishId.
        GetAllFishId();
        GetFishData();
        GetFishTimeData();
    }

    protected void GetAllFishId()
    {
        foreach (var v in ReadXml.Instance.m_fishInfo)
        {
            m_allFishId.Add(v.Key);
        }
    }

    public List<FishData> GetAllData()
    {
        return m_allFishData;
    }
    protected void GetFishData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.fishdata))
        {
            string str = PlayerPrefs.GetString(GamePrefs.fishdata);
            List<FishData> saved = Tools.JsonToObject<List<FishData>>(str);
            for (int i = 0; i < m_allFishId.Count; i++)//按表的顺序取存档, 存档之后表中新加的鱼照初始化存档
            {
                // Saved entries are found by id, so the table order can change between saves. A
                // fish added to the table after the save gets an unowned entry at its initial
                // level.
                FishData v = saved.Find(d => d.m_fishId == m_allFishId[i]);
                m_allFishData.Add(v != null ? v : new FishData(m_allFishId[i], false));
                // InitFishLv runs after the Add because it finds the entry through GetIndex.
                if (v == null) InitFishLv(m_allFishId[i]);
            }
        }
        else
        {
            SaveFishData(true);
        }
    }

    protected void GetFishTimeData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.fishtimedata))
        {
            string str = PlayerPrefs.GetString(GamePrefs.fishtimedata);
            List<FishTimeData> saved = Tools.JsonToObject<List<FishTimeData>>(str);
            for (int i = 0; i < m_allFishId.Count; i++)
            {
                FishTimeData v = saved.Find(d => d.m_fishId == m_allFishId[i]);
                // Fish missing from the saved timers get -1, the unstarted marker.
                m_allFishTimeData.Add(v != null ? v : new FishTimeData(-1, m_allFishId[i]));
            }
        }
        else
        {
            SaveFishTimeData(true);
        }
    }

    public void SaveFishData(bool first = false)
    {
        if (!first)
        {
            PlayerPrefs.SetString(GamePrefs.fishdata, Tools.ObjectToJson(m_allFishData));
        }
        else
        {
            // First-run path: every fish is created unowned at lv_init, then the whole list is
            // written.
            for (int i = 0; i < m_allFishId.Count; i++)
            {
                FishData v = new FishData(m_allFishId[i], false);//初始化鱼的存档
                m_allFishData.Add(v);
                InitFishLv(m_allFishId[i]);
            }

            PlayerPrefs.SetString(GamePrefs.fishdata, Tools.ObjectToJson(m_allFishData));
        }
    }

    /// <summary>
    /// 获取鱼的开始计时当前的时间戳
    /// </summary>
    /// <returns></returns>
    protected long GetFishTimeStart(int fishId)
    {
        // Returns -1 both when no entry has this id and when the entry's timer has not started.
        long oldTime = -1;
        for (int i = 0; i < m_allFishTimeData.Count; i++)
        {
            if (m_allFishTimeData[i].m_fishId == fishId)
            {
                oldTime = m_allFishTimeData[i].m_startTime;
                break;
            }
        }
        return oldTime;
    }

    /// <summary>
    /// 获得一次产出的物品数量
    /// </summary>
    /// <param name="fishId"></param>
    /// <returns></returns>
    public int GetFishPropCount(int fishId)
    {
        // Elapsed whole seconds from GetFishTime, which also starts an unstarted timer.
        float get_TimeLong = GetFishTime(fishId);
        float ResidenceTime_Hour = get_TimeLong / 3600;

        aquatic_level level = GetLevelUpInfo(fishId);
        aquatic_info info = GetFishInfo(fishId);
        var num = 0;

        // Counts finished cycles of output_count hours, capped at depot_max. For example, 20000 s
        // is about 5.56 h; with output_count 1 and depot_max 3 that gives 3. Under one full cycle
        // the result stays 0.
        if (ResidenceTime_Hour >= level.output_count)
        {

            if ((int)(ResidenceTime_Hour / level.output_count) >= level.depot_max)
            {
                num = level.depot_max;
            }
            else
            {
                num = (int)(ResidenceTime_Hour / level.output_count);
            }

        }

        return num;
    }

    /// <summary>
    /// 获得当前收获剩余的时间（秒）
    /// </summary>
    /// <param name="fishId"></param>
    /// <returns></returns>
    public float GetFishLastTime(int fishId)
    {
        long dTimeStart = GetFishTimeStart(fishId);
        // An unstarted timer is set to now in memory only, without saving, so the result is one
        // full cycle.
        if (dTimeStart == -1)
        {
            m_allFishTimeData[GetIndex(fishId)].m_startTime = System.DateTime.Now.Ticks;
            dTimeStart = System.DateTime.Now.Ticks;

        }
        // A DateTime tick is 100 ns, so dividing by 10,000,000 gives seconds; the long division
        // drops the fraction before the float conversion.
        float get_TimeLong = (System.DateTime.Now.Ticks - dTimeStart) / 10000000;

        aquatic_level level = GetLevelUpInfo(fishId);

        // Remaining time is one cycle minus elapsed, floored at 0. For example, output_count 2
        // with 1000 s elapsed gives 7200 - 1000 = 6200. It tracks only the first cycle, so it
        // reads 0 once any output is ready.
        float lastTime = ((float)level.output_count) * 3600 - get_TimeLong;

        if (lastTime < 0)
        {
            lastTime = 0;
        }

        return lastTime;

    }

    /// <summary>
    /// 获取当前进度条进度
    /// </summary>
    /// <param name="fishId"></param>
    /// <returns></returns>
    public int GetPregess(int fishId)
    {
        float get_TimeLong = GetFishTime(fishId);
        aquatic_level level = GetLevelUpInfo(fishId);
        float lastTotalTime = level.output_count * 3600f;
        // Percentage of one cycle, truncated but not clamped: 1800 s of a 1-hour cycle gives 50,
        // and 5400 s gives 150.
        int pregess = (int)(get_TimeLong * 100 / lastTotalTime);
        return pregess;
    }

    //获取当前计时
    public float GetFishTime(int fishId)
    {
        long dTimeStart = GetFishTimeStart(fishId);
        if (dTimeStart == -1)
        {
            m_allFishTimeData[GetIndex(fishId)].m_startTime = System.DateTime.Now.Ticks;
            dTimeStart = System.DateTime.Now.Ticks;

        }
        float get_TimeLong = (System.DateTime.Now.Ticks - dTimeStart) / 10000000;

        return get_TimeLong;
    }

    /// <summary>
    /// 获取当前收获的物品
    /// </summary>
    /// <param name="fishId"></param>
    /// <returns></returns>
    public List<itemInfo> GetFishProp(int fishId)
    {
        List<itemInfo> item = new List<itemInfo>();
        // output_item and output_num are parallel ';'-separated lists, where entry val of one
        // pairs with entry val of the other.
        string[] itemid = Singleton<FishSystem>.GetInstance().GetFishInfo(fishId).output_item.Split(';');
        string[] itemnum = Singleton<FishSystem>.GetInstance().GetFishInfo(fishId).output_num.Split(';');
        int num = GetFishPropCount(fishId);
        for (int i = 0; i < num; i++)
        {
            // Each ready output picks one entry uniformly at random (the int Range excludes its
            // upper bound) and adds that amount to the inventory.
            int val = UnityEngine.Random.Range(0, itemid.Length);
            itemInfo info = new itemInfo(itemid[val], itemnum[val]);
            item.Add(info);
            Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(itemid[val]), int.Parse(itemnum[val]));
        }

        // Restarts the timer from now and saves it, so time past the last whole cycle is not
        // carried over.
        SetTimeData(fishId);
        return item;
    }

    /// <summary>
    /// 找到当前的收获（其实木有收获，只是给个提示）
    /// </summary>
    /// <param name="fishId"></param>
    /// <returns></returns>
    public List<itemInfo> GetFishPropNum(int fishId)
    {
        List<itemInfo> item = new List<itemInfo>();
        string[] itemid = Singleton<FishSystem>.GetInstance().GetFishInfo(fishId).output_item.Split(';');
        string[] itemnum = Singleton<FishSystem>.GetInstance().GetFishInfo(fishId).output_num.Split(';');
        // Same count and random picks as GetFishProp, but nothing is granted and the timer is
        // untouched. Its picks need not match what a later GetFishProp grants.
        int num = GetFishPropCount(fishId);
        for (int i = 0; i < num; i++)
        {
            int val = UnityEngine.Random.Range(0, itemid.Length);
            itemInfo info = new itemInfo(itemid[val], itemnum[val]);
            item.Add(info);
        }
        return item;
    }

    private string[] GetGroup(string str)
    {
        return str.Split(';');
    }

    public void SaveFishTimeData(bool first = false)
    {
        if (!first)
        {
            PlayerPrefs.SetString(GamePrefs.fishtimedata, Tools.ObjectToJson(m_allFishTimeData));
        }
        else
        {
            for (int i = 0; i < m_allFishId.Count; i++)
            {
                // Every timer starts at -1.
                FishTimeData v = new FishTimeData(-1, m_allFishId[i]);
                m_allFishTimeData.Add(v);
            }

            PlayerPrefs.SetString(GamePrefs.fishtimedata, Tools.ObjectToJson(m_allFishTimeData));
        }
    }

    private void InitFishLv(int id)
    {
        int index = GetIndex(id);
        aquatic_info info = GetFishInfo(id);
        m_allFishData[index].m_lv = info.lv_init;
    }

    public FishData GetFishData(int id)
    {
        return m_allFishData[GetIndex(id)];
    }

    public bool FishIsHave(int id)
    {
        return GetFishData(id).m_have;
    }
    /// <summary>
    /// 获取当前所有鱼的ID
    /// </summary>
    /// <returns></returns>
    public List<int> GetShowFishId()
    {
        return m_allFishId;
    }

    public List<int> GetHaveFishId()
    {
        List<int> id = new List<int>();
        for (int i = 0; i < m_allFishId.Count; i++)
        {
            if (FishIsHave(m_allFishId[i]))
            {
                id.Add(m_allFishId[i]);
            }
        }
        return id;
    }

    public aquatic_info GetFishInfo(int p_id)
    {
        aquatic_info info = null;
        // Scans the fish dictionary for the key; returns null when it is absent.
        foreach (KeyValuePair<int, aquatic_info> item in ReadXml.Instance.m_fishInfo)
        {
            if (p_id == item.Key)
            {
                info = item.Value;
                break;
            }
        }
        return info;
    }

    /// <summary>
    /// 获得未拥有的鱼/重复获得新鱼（如果是重复的，则给出提示）
    /// </summary>
    /// <param name="p_id"></param>
    public bool OpenFish(int p_id, bool IsGetFish = true)
    {
        if (IsGetFish)
        {
            // A fish already owned gives one of its piece item (aquatic_pieceid) and returns
            // false.
            if (m_allFishData[GetIndex(p_id)].m_have)
            {
                aquatic_info infoo = GetFishInfo(p_id);
                Singleton<ItemSystem>.GetInstance().PlusItem(infoo.aquatic_pieceid, 1);
            }
            else
            {
                // Flags the panel manager that a new fish arrived, then saves ownership.
                Singleton<PanelManager>.GetInstance().GetNewFish = true;
                m_allFishData[GetIndex(p_id)].m_have = true;
                SaveFishData();
                // The timer starts only if the fish's box is owned; otherwise
                // FishBoxSystem.OpenFishBox starts it when the box opens.
                if (Singleton<FishBoxSystem>.GetInstance().FishBoxIsHave(GetFishInfo(p_id).aquaria_id))
                {
                    m_allFishTimeData[GetIndex(p_id)].m_startTime = System.DateTime.Now.Ticks;
                    SaveFishTimeData();
                }
                return true;
            }
        }
        else
        {
            // With IsGetFish false nothing changes; the result only tells whether the fish is
            // still unowned.
            if (!m_allFishData[GetIndex(p_id)].m_have)
            {
                return true;
            }
        }

        return false;
    }



    public void SetTimeData(int fishId)
    {
        // Restarts production from now and saves all timers.
        m_allFishTimeData[GetIndex(fishId)].m_startTime = System.DateTime.Now.Ticks;
        SaveFishTimeData();
    }

    /// <summary>
    /// 鱼升级（升级之前减去升级所需的物品）鱼升级需要升级的鱼的支援不会随着鱼自身的升级而变化
    /// </summary>
    /// <param name="p_id"></param>
    public void FishLevelUp(int p_id)
    {
        if (m_allFishData[GetIndex(p_id)].m_have)
        {
            if (!FishMax(p_id))
            {
                if (FishCanLevelUp(p_id))
                {
                    UMengMannger.Instance.logFishUpLevel(p_id.ToString());
                    // The cost comes from the row for the current level, so resources must be
                    // removed before m_lv++.
                    RemoveLevelUpRes(p_id);
                    GetFishData(p_id).m_lv++;
                    SaveFishData();
                }
                else
                {
                    Debug.Log("材料不足");
                }
            }
            else
            {
                Debug.Log("满级了");
            }
        }
        else
        {
            Debug.Log("没有该鱼");
        }
    }

    public void LevelUpWithToolClip(int p_id)
    {
        if (m_allFishData[GetIndex(p_id)].m_have)
        {
            if (!FishMax(p_id))
            {
                // Same path as FishLevelUp but with the tool-clip cost, and without the analytics
                // log.
                if (FishCanLevelUp(p_id, true))
                {
                    RemoveLevelUpRes(p_id, true);
                    GetFishData(p_id).m_lv++;
                    SaveFishData();
                }
                else
                {
                    Debug.Log("材料不足");
                }
            }
            else
            {
                Debug.Log("满级了");
            }
        }
        else
        {
            Debug.Log("没有该鱼");
        }
    }

    public bool HaveFishCanLevelUp()
    {
        List<int> getfish = GetHaveFishId();
        bool can = false;
        for (int i = 0; i < getfish.Count; i++)
        {
            // True if any owned fish can afford either the normal cost or the tool-clip cost.
            if (FishCanLevelUp(getfish[i]))
            {
                can = true;
                break;
            }
            else if (FishCanLevelUp(getfish[i], true))
            {
                can = true;
                break;
            }
        }
        return can;
    }
    /// <summary>
    /// 是否可以升级
    /// </summary>
    /// <param name="fishId"></param>
    /// <param name="toolClip"></param>
    /// <returns></returns>
    public bool FishCanLevelUp(int fishId, bool toolClip = false)
    {
        bool can = true;
        if (!toolClip)
        {
            aquatic_level levelInfo = GetLevelUpInfo(fishId);
            ItemData resData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_res);
            ItemData levelData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_items);
            if (resData.m_haveNum < levelInfo.res_count || levelData.m_haveNum < levelInfo.items_count)
            {
                can = false;
            }
        }
        else
        {
            // The tool-clip path checks item 4001004 in place of levelup_items. It still needs
            // items_count of that item plus res_count of levelup_res.
            aquatic_level levelInfo = GetLevelUpInfo(fishId);
            ItemData resData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_res);
            ItemData levelData = Singleton<ItemSystem>.GetInstance().GetItemData(4001004);
            if (resData.m_haveNum < levelInfo.res_count || levelData.m_haveNum < levelInfo.items_count)
            {
                can = false;
            }
        }
        return can;
    }

    public bool FishLevelUpMoneyIsEnough(int fishId)
    {
        aquatic_level levelInfo = GetLevelUpInfo(fishId);
        ItemData resData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_res);
        bool can = true;
        if (resData.m_haveNum < levelInfo.res_count)
        {
            can = false;
        }
        return can;
    }
    /// <summary>
    /// 减少升级材料
    /// </summary>
    private void RemoveLevelUpRes(int fishId, bool toolClip = false)
    {
        if (!toolClip)
        {
            aquatic_level levelInfo = GetLevelUpInfo(fishId);


            ItemData resData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_res);
            ItemData levelData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_items);
            // Counts are checked again, so nothing is removed when either amount is short.
            if (resData.m_haveNum >= levelInfo.res_count && levelData.m_haveNum >= levelInfo.items_count)
            {
                Singleton<ItemSystem>.GetInstance().CutItem(levelInfo.levelup_res, levelInfo.res_count);
                Singleton<ItemSystem>.GetInstance().CutItem(levelInfo.levelup_items, levelInfo.items_count);
            }
        }
        else
        {
            aquatic_level levelInfo = GetLevelUpInfo(fishId);
            ItemData resData = Singleton<ItemSystem>.GetInstance().GetItemData(levelInfo.levelup_res);
            ItemData levelData = Singleton<ItemSystem>.GetInstance().GetItemData(4001004);
            if (resData.m_haveNum >= levelInfo.res_count && levelData.m_haveNum >= levelInfo.items_count)
            {
                Singleton<ItemSystem>.GetInstance().CutItem(levelInfo.levelup_res, levelInfo.res_count);
                Singleton<ItemSystem>.GetInstance().CutItem(4001004, levelInfo.items_count);
            }
        }
    }



    /// <summary>
    /// 获取下一级的升级信息
    /// </summary>
    /// <param name="fishId"></param>
    /// <returns></returns>
    public aquatic_level GetLevelUpInfo(int fishId)
    {
        aquatic_level info = null;
        // Looked up by current level, so the row at lv n describes going from n to n+1.
        int lv = GetFishData(fishId).m_lv;
        for (int i = 0; i < ReadXml.Instance.m_fishLevelInfo.Count; i++)
        {
            if (ReadXml.Instance.m_fishLevelInfo[i].aquatic_id == fishId && ReadXml.Instance.m_fishLevelInfo[i].aquatic_lv == lv)
            {
                info = ReadXml.Instance.m_fishLevelInfo[i];
                break;
            }
        }
        return info;
    }

    /// <summary>
    /// 鱼是否满级了
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool FishMax(int id)
    {
        bool max = true;
        aquatic_info info = GetFishInfo(id);
        FishData data = GetFishData(id);
        // A fish counts as maxed once m_lv reaches or passes lv_max.
        if (info.lv_max > data.m_lv)
        {
            max = false;
        }
        return max;
    }

    /// <summary>
    /// 获取某一个固定等级的鱼说明
    /// </summary>
    /// <param name="id"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public aquatic_level GetLevelInfo(int id, int level)
    {
        // Unlike GetLevelUpInfo, this takes any level; returns null when no row matches.
        aquatic_level info = null;
        int length = ReadXml.Instance.m_fishLevelInfo.Count;
        for (int i = 0; i < length; i++)
        {
            if (ReadXml.Instance.m_fishLevelInfo[i].aquatic_id == id && ReadXml.Instance.m_fishLevelInfo[i].aquatic_lv == level)
            {
                info = ReadXml.Instance.m_fishLevelInfo[i];
                break;
            }
        }
        return info;
    }

    private int GetIndex(int p_id)
    {

        // An id that is not found gives index 0, the first fish.
        int index = 0;
        for (int i = 0; i < m_allFishId.Count; i++)
        {
            if (p_id == m_allFishId[i])
            {
                index = i;
                break;
            }
        }
        return index;
    }


    public bool GetHaveFish()
    {
        // Loops over the timer list's length but reads ownership; both lists are built from
        // m_allFishId, so their lengths match.
        for (int i = 0; i < m_allFishTimeData.Count; i++)
        {
            if (m_allFishData[i].m_have == true)
            {
                return true;
            }
        }
        return false;

    }
    /// <summary>
    /// 根据池子id获取鱼id
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<int> GetFishWithPoolId(PoolType type)
    {
        // Each pool type maps to a fixed aquarium id; any other value leaves 0.
        int id = 0;
        switch (type)
        {
            case PoolType.one:
                id = 401001;
                break;
            case PoolType.two:
                id = 401002;
                break;
            case PoolType.three:
                id = 401003;
                break;
        }
        List<int> listid = new List<int>();
        foreach (var v in ReadXml.Instance.m_fishInfo)
        {
            // Collects owned fish of that aquarium in the dictionary's enumeration order.
            if (v.Value.aquaria_id == id && FishIsHave(v.Key))
            {
                listid.Add(v.Key);
            }
        }
        return listid;
    }
}


/// <summary>
/// An item id and amount pair for one harvest result.
/// </summary>
public class itemInfo
{
    public itemInfo(string id, string num)
    {
        // int.Parse throws FormatException when a table string entry is not numeric.
        itemid = int.Parse(id);
        itemnum = int.Parse(num);
    }

    public itemInfo(int id, int num)
    {
        itemid = id;
        itemnum = num;
    }
    public int itemid;

    public int itemnum;
}
