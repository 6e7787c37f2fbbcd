/*
 * Keeps four kinds of chest in one AllBoxData record, saved as JSON under GamePrefs.boxdata, and
 * draws their rewards. Times are GameTimeSystem seconds: a countdown is stored in m_endTime as an
 * end time, and GetBoxTime turns it into the seconds left, or -1. The mission chest is an item
 * counted by ItemSystem; CountDownMissionBox marks it open and starts a three-hour countdown, and
 * UseMissionBox consumes one, clears the flag and the countdown, then draws rewards. Each free
 * chest opening restarts a four-hour countdown, while diamond and VIP openings draw diamond-chest
 * rewards with no timer.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 宝箱存档(GamePrefs.boxdata)
/// </summary>
public class AllBoxData
{
    public List<BoxData> m_allBox = new List<BoxData>();
    //倒计时结束的时间(秒)
    public Dictionary<BoxType, long> m_endTime = new Dictionary<BoxType, long>();
}

public class BoxSystem : Singleton<BoxSystem>
{
    //免费宝箱的间隔(秒)
    private const int FreeBoxTime = 4 * 3600;
    //任务宝箱开启要等的时间(秒)
    private const int MissionBoxTime = 3 * 3600;
    //金币立即开启任务宝箱: 每剩1分钟的价格
    private const int MinuteMoney = 10;
    /// <summary>
    /// Diamond cost of a diamond chest, returned by DiamondBoxPrice.
    /// </summary>
    private const int DiamondPrice = 60;

    /// <summary>
    /// Init replaces this whole record; the methods that change the chest state write the entire
    /// record through SaveBoxData.
    /// </summary>
    protected AllBoxData m_data = new AllBoxData();

    public override void Init()
    {
        // Until Init runs, m_data is an empty record. On a first run, Init seeds one BoxData for
        // each of four types and saves them.
        if (PlayerPrefs.HasKey(GamePrefs.boxdata))
        {
            m_data = Tools.JsonToObject<AllBoxData>(PlayerPrefs.GetString(GamePrefs.boxdata));
        }
        else
        {
            m_data = new AllBoxData();
            m_data.m_allBox.Add(new BoxData(BoxType.MISSION));
            m_data.m_allBox.Add(new BoxData(BoxType.ADV));
            m_data.m_allBox.Add(new BoxData(BoxType.DIAMOND));
            m_data.m_allBox.Add(new BoxData(BoxType.FREE));
            SaveBoxData();
        }
    }

    private void SaveBoxData()
    {
        PlayerPrefs.SetString(GamePrefs.boxdata, Tools.ObjectToJson(m_data));
    }

    /// <summary>
    /// Linear search by type; a missing type gets a new record added in memory, which is written
    /// only at the next save.
    /// </summary>
    private BoxData GetBox(BoxType type)
    {
        for (int i = 0; i < m_data.m_allBox.Count; i++)
        {
            if (m_data.m_allBox[i].m_type == type)
            {
                return m_data.m_allBox[i];
            }
        }
        BoxData _box = new BoxData(type);
        m_data.m_allBox.Add(_box);
        return _box;
    }

    private long GetNowTime()
    {
        return GameTimeSystem.GetInstance().GetTime();
    }

    /// <summary>
    /// 宝箱倒计时剩余秒数, 没有倒计时或已到时间为 -1
    /// </summary>
    public long GetBoxTime(BoxType type)
    {
        // Returns -1 both when no countdown exists and when its end has passed, e.g. end 10,000
        // and now 9,880 gives 120, while now 10,000 gives -1.
        if (!m_data.m_endTime.ContainsKey(type))
        {
            return -1;
        }
        long _time = m_data.m_endTime[type] - GetNowTime();
        return _time > 0 ? _time : -1;
    }

    #region 任务宝箱
    //拥有的任务宝箱(道具)个数
    public int GetMissionBox()
    {
        // Counts held items, not BoxData entries; the item ID comes from SystemTools.GetBoxId.
        return Singleton<ItemSystem>.GetInstance().GetItemData(SystemTools.GetBoxId(BoxType.MISSION)).m_haveNum;
    }

    //是否有任务宝箱正在开启(倒计时)
    public bool GetOpeningBox()
    {
        return GetBox(BoxType.MISSION).m_open;
    }

    public bool HaveNotOpenMissionBox()
    {
        // A held chest can start counting only while no other chest is open, so at most one
        // mission countdown runs at a time.
        return GetMissionBox() > 0 && !GetOpeningBox();
    }

    //开始开启一个任务宝箱
    public void CountDownMissionBox()
    {
        if (!HaveNotOpenMissionBox())
        {
            return;
        }
        GetBox(BoxType.MISSION).m_open = true;
        // Overwrites any earlier end time; the open flag and the end time are saved together.
        m_data.m_endTime[BoxType.MISSION] = GetNowTime() + MissionBoxTime;
        SaveBoxData();
    }

    //金币立即开启的价格
    public int GetMoney()
    {
        long _time = GetBoxTime(BoxType.MISSION);
        if (_time <= 0)
        {
            return 0;
        }
        // Rounds up to whole minutes, so 61 seconds left is 2 minutes and costs 20 gold; no
        // countdown or an expired one costs 0.
        return (int)((_time + 59) / 60) * MinuteMoney;
    }

    //倒计时结束后开启
    public List<random_item> OpenMissionBox()
    {
        // Requires an open chest whose countdown has ended, at which point GetBoxTime reports -1.
        if (!GetOpeningBox() || GetBoxTime(BoxType.MISSION) > 0)
        {
            return new List<random_item>();
        }
        return UseMissionBox();
    }

    //看广告立即开启
    public List<random_item> OpenBoxWithAdv()
    {
        return UseMissionBox();
    }

    //金币立即开启
    public List<random_item> OpenBoxWithMoney()
    {
        // The price is taken before UseMissionBox runs, while the countdown that sets it still
        // exists.
        SystemTools.MoneyIsGone(MoneyType.GOLD, GetMoney());
        return UseMissionBox();
    }

    private List<random_item> UseMissionBox()
    {
        // With no chest item held, returns an empty list and changes nothing.
        if (GetMissionBox() <= 0)
        {
            return new List<random_item>();
        }
        Singleton<ItemSystem>.GetInstance().CutItem(SystemTools.GetBoxId(BoxType.MISSION), 1);
        GetBox(BoxType.MISSION).m_open = false;
        // Removing the end time makes GetBoxTime report -1 for the mission chest again.
        m_data.m_endTime.Remove(BoxType.MISSION);
        SaveBoxData();
        return GetBoxProp(BoxType.MISSION);
    }
    #endregion

    #region 免费宝箱
    public bool FreeBoxCanOpen()
    {
        // True when no countdown was ever set or the last one has run out.
        return GetBoxTime(BoxType.FREE) <= 0;
    }

    public List<random_item> OpenFreeBox()
    {
        if (GetBoxTime(BoxType.FREE) > 0)
        {
            return new List<random_item>();
        }
        // Restarts the four-hour wait from now before the rewards are drawn.
        m_data.m_endTime[BoxType.FREE] = GetNowTime() + FreeBoxTime;
        SaveBoxData();
        return GetBoxProp(BoxType.FREE);
    }
    #endregion

    #region 钻石宝箱
    public int DiamondBoxPrice()
    {
        return DiamondPrice;
    }

    public List<random_item> OpenDiamondBox()
    {
        SystemTools.MoneyIsGone(MoneyType.DIAMOND, DiamondBoxPrice());
        return GetBoxProp(BoxType.DIAMOND);
    }

    public List<random_item> OpenDiamondBoxWithAdv()
    {
        return GetBoxProp(BoxType.DIAMOND);
    }

    //VIP 每日宝箱: 钻石宝箱的奖励
    public List<random_item> OpenVipBox()
    {
        return GetBoxProp(BoxType.DIAMOND);
    }
    #endregion

    /// <summary>
    /// 宝箱奖励(由 BoxPropPanel 逐个发放): random_group.box_type 为宝箱ID的类型位
    /// (9001001 免费 1, 9002001 任务 2, 9003001 钻石 3, 9004001 广告 4), 每组按权重抽一个
    /// </summary>
    private List<random_item> GetBoxProp(BoxType type)
    {
        // Takes the thousands digit of the chest ID: 9003001 / 1000 = 9003, and 9003 % 10 = 3.
        int _boxType = SystemTools.GetBoxId(type) / 1000 % 10;
        List<random_item> _allProp = new List<random_item>();
        // Each random_group of this chest kind adds at most one reward.
        foreach (KeyValuePair<int, random_group> _group in ReadXml.Instance.m_randomGroup)
        {
            if (_group.Value.box_type != _boxType)
            {
                continue;
            }
            List<random_item> _items = new List<random_item>();
            int _weight = 0;
            foreach (KeyValuePair<int, random_item> _item in ReadXml.Instance.m_randomItem)
            {
                if (_item.Value.roulette_group_id == _group.Value.random_item_id)
                {
                    _items.Add(_item.Value);
                    _weight += _item.Value.item_weight;
                }
            }
            // The int form of Random.Range excludes its upper bound, so the roll is 0 to total-1,
            // and subtracting weights finds the item whose cumulative range holds it: with weights
            // 5,3,2 and a roll of 6, 6-5=1, then 1-3<0 picks the second. A total weight of 0 adds
            // nothing for that group.
            int _random = Random.Range(0, _weight);
            for (int i = 0; i < _items.Count; i++)
            {
                _random -= _items[i].item_weight;
                if (_random < 0)
                {
                    _allProp.Add(_items[i]);
                    break;
                }
            }
        }
        return _allProp;
    }
}
