/*
 * Runs a seven-day login reward cycle. Init reads the cycle start time and the current time, then
 * loads or rebuilds the seven daily reward slots, which are kept as JSON in PlayerPrefs, and then
 * marks the state of each day. The day number comes from whole-day counts of the two times. Once
 * it passes 7, the slots are rebuilt and the start time moves to now. Callers use CanGet and
 * GetProp for today's reward, and NeedRepair, GetRepairRes and RepireProp to claim a missed day by
 * paying the configured cost. Each successful claim saves the list again.
 */
using System.Collections.Generic;
using UnityEngine;

public class SevenDaySystem : Singleton<SevenDaySystem>
{
    protected List<SevenDayData> m_data = new List<SevenDayData>();

    protected long m_timeNow;
    protected long m_timeBefore;

    /// <summary>
    /// Offset in days added to each time read from GameTimeSystem; each day adds 24 * 3600 to the
    /// raw value.
    /// </summary>
    int m_testDay = 0;

    /// <summary>
    /// The order matters: the start time must be known before the current time defaults, PassSeven
    /// inside GetPropData needs both times, and RefreshPropData needs m_data filled.
    /// </summary>
    public override void Init()
    {
        GetSevenStartTime();
        GetSevenNowTime();
        GetPropData();
        RefreshPropData();
    }

    //获取7日礼包信息
    public List<SevenDayData> GetPropInfo()
    {
        return m_data;
    }

    #region 存储于本地的数据
    private void GetPropData()
    {
        // If saved data is still inside its seven days, it is restored. Past day 7, the slots are
        // rebuilt and a new cycle starts. No saved data at all also builds a fresh cycle.
        if (PlayerPrefs.HasKey(GamePrefs.sevendayprop))
        {
            if (PassSeven() == false)
            {
                string data = PlayerPrefs.GetString(GamePrefs.sevendayprop);
                m_data = Tools.JsonToObject<List<SevenDayData>>(data);
            }
            else
            {
                RefreshProp();
            }
        }
        else
        {
            SaveSevenData(true);
        }
    }

    /// <summary>
    /// With first set, nothing is written here. RefreshProp builds the list and then calls back
    /// here without the flag to store it.
    /// </summary>
    private void SaveSevenData(bool first = false)
    {
        if (first == true)
        {
            RefreshProp();
        }
        else
        {
            PlayerPrefs.SetString(GamePrefs.sevendayprop, Tools.ObjectToJson(m_data));
        }
    }

    //存储上回登陆时间
    private void SaveBeforeTime()
    {
        PlayerPrefs.SetString(GamePrefs.sevenstarttime, m_timeBefore.ToString());
    }

    //刷新领取数据并存储
    public void RefreshProp()
    {
        m_data.Clear();

        Dictionary<int, Game_Land> allProp = ReadXml.Instance.m_sevenDayProp;
        List<int> allId = new List<int>();
        List<int> allClip = new List<int>();

        Dictionary<int, Game_Item> allworldProp = ReadXml.Instance.m_GameItem;
        // Splits every game item into two pools by function_type (4 and 3), which the switch below
        // draws random picks from.
        foreach (KeyValuePair<int, Game_Item> dProp in allworldProp)
        {
            if (dProp.Value.function_type == 4)
            {
                allId.Add(dProp.Key);
            }
            else if (dProp.Value.function_type == 3)
            {
                allClip.Add(dProp.Key);
            }
        }

        for (int day = 1; day < 8; day++)
        {
            SevenDayData dayProp = new SevenDayData();
            dayProp.m_type = SevenPropType.DayNot;
            dayProp.m_day = day;
            dayProp.propInfo.itemnum = allProp[day].landboxnum;
            dayProp.m_getType = GetTyoe.NOTHING;

            // A landboxid of 1 picks a random id from the function_type 4 pool, and 2 picks from
            // the function_type 3 pool; Random.Range with ints excludes the upper bound. Any other
            // value is itself the item id. The count comes from landboxnum in every case.
            switch (allProp[day].landboxid)
            {
                case 1:
                    {
                        dayProp.propInfo.itemid = allId[Random.Range(0, allId.Count)];

                    }
                    break;
                case 2:
                    {
                        dayProp.propInfo.itemid = allClip[Random.Range(0, allClip.Count)];
                    }
                    break;
                default:
                    {
                        dayProp.propInfo.itemid = allProp[day].landboxid;
                        break;
                    }
            }

            m_data.Add(dayProp);
        }

        SaveSevenData();
        // Sets the start time to the current time, so the rebuilt slots begin again at day 1.
        RefreshTime();
    }

    //刷新时间
    private void RefreshTime()
    {
        m_timeBefore = m_timeNow;
        SaveBeforeTime();
    }

    //刷新七日数据
    private void RefreshPropData()
    {
        int day = GetDay();

        // Before the current day, a slot still NOTGET or DayNot becomes REPAIR; today's slot
        // becomes NOTGET unless it is already GOT. On day 3, slots 0 and 1 become REPAIR if
        // unclaimed and slot 2 becomes NOTGET; later slots keep their state.
        for (int i = 0; i < day; i++)
        {
            if (i < day - 1)
            {
                if (m_data[i].m_type == SevenPropType.NOTGET || m_data[i].m_type == SevenPropType.DayNot)
                {
                    m_data[i].m_type = SevenPropType.REPAIR;
                }
            }
            else
            {
                if (m_data[i].m_type != SevenPropType.GOT)
                {
                    m_data[i].m_type = SevenPropType.NOTGET;
                }
            }
        }

        SaveSevenData();
    }
    #endregion

    #region 时间获取
    private void GetSevenStartTime()
    {
        if (PlayerPrefs.HasKey(GamePrefs.sevenstarttime))
        {
            m_timeBefore = long.Parse(PlayerPrefs.GetString(GamePrefs.sevenstarttime));
        }
        else
        {
            // First run: the start and current time are the same moment and are saved, so GetDay
            // returns 1.
            m_timeBefore = GameTimeSystem.GetInstance().GetTime() + m_testDay * 24 * 3600;
            m_timeNow = m_timeBefore;
            SaveBeforeTime();
        }
    }

    private void GetSevenNowTime()
    {
        // Only fills the current time when GetSevenStartTime left it at zero.
        if (m_timeNow == 0)
        {
            m_timeNow = GameTimeSystem.GetInstance().GetTime() + m_testDay * 24 * 3600;
        }
    }
    #endregion

    //7天是否已经过去
    private bool PassSeven()
    {
        bool yes = false;

        // Day numbers are whole-day counts (value / 86400), with 1 added to today so the start day
        // counts as day 1. The result is true from day 8 on.
        int before = (int)(m_timeBefore / 60 / 60 / 24);
        int now = (int)(m_timeNow / 60 / 60 / 24) + 1;
        if (now - before > 7)
        {
            yes = true;
        }

        return yes;
    }

    //获得是第几天
    public int GetDay()
    {
        // Example: a start of 86400*100 + 5000 gives 100, and now at 86400*102 + 10 gives 102 + 1
        // = 103, so the result is 3.
        int before = (int)(m_timeBefore / 60 / 60 / 24);
        int now = (int)(m_timeNow / 60 / 60 / 24) + 1;
        return now - before;
    }


    #region 一天的礼包领取
    //礼包领取
    public itemInfo GetProp()
    {
        itemInfo getProp = null;

        int day = GetDay();

        // Claims only today's slot, and only while it is NOTGET; any other state returns null with
        // no change. The day must be in 1..m_data.Count, which CanGet checks.
        if (m_data[day - 1].m_type == SevenPropType.NOTGET)
        {
            m_data[day - 1].m_type = SevenPropType.GOT;
            m_data[day - 1].m_getType = GetTyoe.NORMOL;

            Singleton<ItemSystem>.GetInstance().PlusItem(m_data[day - 1].propInfo.itemid, m_data[day - 1].propInfo.itemnum);

            getProp = m_data[day - 1].propInfo;

            SaveSevenData();
        }

        return getProp;
    }

    //判断能否领取
    public bool CanGet()
    {
        bool yes = false;

        int day = GetDay();

        Debug.LogError("xxx" + day);
        // Guards the index GetProp uses: the day must be at least 1 and no larger than the list.
        if (day >= 1 && m_data.Count >= 1)
        {
            if (m_data.Count >= day)
            {
                if (m_data[day - 1].m_type == SevenPropType.NOTGET)
                {
                    yes = true;
                }
            }
        }

        return yes;
    }
    #endregion

    //连续领取的天数
    public int GetLinkDay()
    {
        // Returns the longest run of GOT slots over days 1 to today. For GOT, GOT, REPAIR, GOT the
        // runs are 2 and 1, so the result is 2. The final comparison covers a run that lasts up to
        // today.
        int day = GetDay();
        int linkNum = 0;
        int maxLink = 0;

        for (int i = 0; i < day; i++)
        {
            if (m_data[i].m_type == SevenPropType.GOT)
            {
                linkNum++;
            }
            else
            {
                if (maxLink < linkNum)
                {
                    maxLink = linkNum;
                }
                linkNum = 0;
            }
        }

        return maxLink > linkNum ? maxLink : linkNum;
    }

    //一天的补领
    public itemInfo RepireProp()
    {
        itemInfo repireProp = null;

        // Handles only the earliest REPAIR slot per call. The cost is taken and the reward granted
        // only if the held count of the cost item covers it; otherwise the result is null.
        int repireDay = NeedRepair();

        if (repireDay != -1)
        {
            itemInfo repairRes = GetRepairRes();

            if (Singleton<ItemSystem>.GetInstance().GetItemData(repairRes.itemid).m_haveNum >= repairRes.itemnum)
            {
                m_data[repireDay].m_type = SevenPropType.GOT;
                m_data[repireDay].m_getType = GetTyoe.REPAIR;

                Singleton<ItemSystem>.GetInstance().CutItem(repairRes.itemid, repairRes.itemnum);

                Singleton<ItemSystem>.GetInstance().PlusItem(m_data[repireDay].propInfo.itemid, m_data[repireDay].propInfo.itemnum);

                repireProp = m_data[repireDay].propInfo;

                SaveSevenData();
            }
        }

        return repireProp;
    }

    //需要补领
    public int NeedRepair()
    {
        int need = -1;

        int day = GetDay();
        for (int i = 0; i < day; i++)
        {
            if (m_data[i].m_type == SevenPropType.REPAIR)
            {
                need = i;
                break;
            }
        }

        return need;
    }

    public Game_Land GetPropInfo(int day)
    {
        Game_Land land = null;
        // Only days 1 to 7 are looked up; any other value returns null.
        if (day < 8 && day > 0)
        {
            land = ReadXml.Instance.m_sevenDayProp[day];
        }

        return land;
    }

    //算出需要的东西
    public itemInfo GetRepairRes()
    {
        int needRepair = NeedRepair();
        // With nothing to repair, the result is id "0" with count "0". Otherwise the cost comes
        // from the table row for that day, which is the slot index + 1.
        itemInfo info = new itemInfo("0", "0");

        if (needRepair != -1)
        {
            Game_Land land = GetPropInfo(needRepair + 1);
            info.itemid = land.RepairId;
            info.itemnum = land.RepairNum;
        }

        return info;
    }
}
