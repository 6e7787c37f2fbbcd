/*
 * Holds a generic eager singleton and a set of plain data classes. Most of these are public fields
 * with constructors that set the starting values of a fresh record. A few carry logic: BoxData
 * opens only free boxes, PoolLevelUpData can drop a part entry, and LevelUpPartData stamps its
 * finish time from the game clock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

/// <summary>
/// One instance per type argument T, built by the static initializer before first use and never
/// replaced, so every caller of Instance shares it; the new() constraint requires a public
/// parameterless constructor.
/// </summary>
public class SingletonRenvilin<T> where T : new()
{
    private static T _instance = new T();

    public static T Instance
    {
        get
        {
            return _instance;
        }
    }
}

/***************************数据类层***************************/
public class AllGiftData
{
    public int m_day;
    public List<GiftData> m_allGift;

    public AllGiftData()
    {
        m_allGift = new List<GiftData>();
    }
}
public class GiftData
{
    public bool m_show;
    public bool m_buy;
    public long m_startTime;
    public gift m_gift;
    /// <summary>
    /// Starts at 30 * 60 = 1800 for each new gift record.
    /// </summary>
    public int m_existTime = 30 * 60;

    public GiftData()
    {
    }
}
public class BoxData
{
    public BoxType m_type;
    public bool m_open;

    /// <summary>
    /// Only FREE boxes start open; MISSION, ADV, DIAMOND and any other value start closed.
    /// </summary>
    public BoxData(BoxType type)
    {
        m_type = type;
        switch (type)
        {
            case BoxType.MISSION:
                {
                    m_open = false;
                    break;
                }
            case BoxType.ADV:
                {
                    m_open = false;
                    break;
                }
            case BoxType.DIAMOND:
                {
                    m_open = false;
                    break;
                }
            case BoxType.FREE:
                {
                    m_open = true;
                    break;
                }
            default:
                {
                    m_open = false;
                    break;
                }
        }
    }
}
public class DanData
{
    public int m_stars;
    public int m_passStars;
    public int time;
    public int clearDan;
    public bool plus;

    public DanData()
    {
        m_stars = 0;
        m_passStars = 0;
        time = 0;
        clearDan = 0;
        // plus is the only field that starts true; the counters all start at 0.
        plus = true;
    }
}
public class FishData
{
    public int m_fishId;
    public bool m_have;
    public int m_lv;

    public FishData(int fishId, bool have)
    {
        m_fishId = fishId;
        m_have = have;
        // Every fish record starts at level 1, owned or not.
        m_lv = 1;
    }
}
public class FishTimeData
{
    public long m_startTime;
    public int m_fishId;

    public FishTimeData(long time, int fishId)
    {
        m_startTime = time;
        m_fishId = fishId;
    }
}
public class ItemData
{
    public int m_itemId;
    public int m_haveNum;

    public ItemData(int itemId, int haveNum)
    {
        m_itemId = itemId;
        m_haveNum = haveNum;
    }
}
public class LevelData
{
    public int m_index;
    public bool m_lock;

    public LevelData(int index, bool islock)
    {
        m_index = index;
        m_lock = islock;
    }
}
public class MapData
{
    public string m_id;
    public int m_star;
    public bool m_pass;
    public int m_propNum;
    public MapData()
    {
        m_id = string.Empty;
        m_star = 0;
        m_pass = false;
        m_propNum = 0;
    }
}
/// <summary>
/// Has no constructor, so the ints start at 0 and m_playName at null.
/// </summary>
public class MatchData
{
    public string m_playName;
    public int m_myUseRole;
    public int m_myUseMotor;
    public int m_otherUseRole;
    public int m_otherUseMotor;
    public int m_myScore;
    public int m_otherScore;
    public int m_otherTimes;
    public int m_formID;
}
public class MotorData
{
    public int motor_id;
    public int motor_abilityOne_lv;
    public int motor_abilityTwo_lv;
    public int motor_abilityThree_lv;
    public int motor_abilityFour_lv;
    public bool have;

    /// <summary>
    /// Parameterless form for an empty record: id 0, all four levels 0, not owned.
    /// </summary>
    public MotorData()
    {
        motor_id = 0;
        motor_abilityOne_lv = 0;
        motor_abilityTwo_lv = 0;
        motor_abilityThree_lv = 0;
        motor_abilityFour_lv = 0;
        have = false;
    }

    /// <summary>
    /// Sets the same zero levels as the parameterless constructor; only the id and ownership are
    /// supplied.
    /// </summary>
    public MotorData(int motorId, bool isHave = false)
    {
        motor_id = motorId;
        motor_abilityOne_lv = 0;
        motor_abilityTwo_lv = 0;
        motor_abilityThree_lv = 0;
        motor_abilityFour_lv = 0;
        have = isHave;
    }
}

public class PlayerData
{
    public string playerName;
    public int usingRoleId;
    public int usingMotorId;
    public int topScore;
    public int topTimes;
    public int heartNum;
    public long heartTime;
    public int hammerNum;

    public int levelNum;
    public long visitTime;
    public bool isYin;
    public bool isGold;
    public bool isDiamond;
    public bool isKing;
    public List<threeValue> m_diamondPos;
    public int playTime;
    public bool tryAngle;
    public bool tryTalvenor;
    public long disTalvenorTime;
    public bool isVip;


    /// <summary>
    /// Defaults: role 701001 and motor 801001 in use, 9 hearts, level 1, topTimes 1, visitTime -1
    /// and every status flag false.
    /// </summary>
    public PlayerData()
    {
        playerName = string.Empty;
        usingRoleId = 701001;
        usingMotorId = 801001;
        topScore = 0;
        topTimes = 1;
        heartNum = 9;
        // Converts the 1970-01-01 epoch to local time, so subtracting it from local now gives
        // seconds since the Unix epoch; in a UTC+8 zone _zero is 08:00 local and the offset
        // cancels out.
        DateTime _zero = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
        // heartTime therefore starts at the moment the record is created, in whole seconds after
        // the cast truncates.
        heartTime = (long)(DateTime.Now - _zero).TotalSeconds;
        hammerNum = 0;
        levelNum = 1;
        visitTime = -1;
        isYin = false;
        isGold = false;
        isDiamond = false;
        isKing = false;
        m_diamondPos = new List<threeValue>();
        playTime = 0;
        tryAngle = false;
        tryTalvenor = false;
        disTalvenorTime = 0;
        isVip = false;
    }
}
public class threeValue
{
    public float m_x;
    public float m_y;
    public float m_z;

    public threeValue()
    {
    }
    public threeValue(float x, float y, float z)
    {
        m_x = x;
        m_y = y;
        m_z = z;
    }
}

public class PlayerInfo
{
    public string playerName = string.Empty;
    public int playerGold;
    public int playerDiamond;
    /// <summary>
    /// Uses the same default role and motor ids as PlayerData; the numeric fields start at 0.
    /// </summary>
    public int usingRoleId = 701001;
    public int usingMotorId = 801001;
    public int topScore;
    public int topTimes;
}
public class PoolLevelUpData
{
    public int m_poolId;
    public int m_upNum;
    public int poolLv;
    public int fishPoolLv;
    public int filterLv;
    public int waterLv;
    public int dressALv;
    public int dressBLv;
    public int pathLv;
    public bool isLock;
    public List<LevelUpPartData> m_levelUpData;

    /// <summary>
    /// poolLv starts at 0 while each part level starts at -1, m_upNum at 1, and the pool starts
    /// locked.
    /// </summary>
    public PoolLevelUpData()
    {
        m_poolId = -1;
        m_upNum = 1;
        poolLv = 0;
        fishPoolLv = -1;
        filterLv = -1;
        waterLv = -1;
        dressALv = -1;
        dressBLv = -1;
        pathLv = -1;
        isLock = true;
        m_levelUpData = new List<LevelUpPartData>();
    }
    /// <summary>
    /// Removes only the first entry of the given part type and then stops; a type with no entry
    /// leaves the list unchanged.
    /// </summary>
    public void RemoveItem(PoolPartType type)
    {
        for (int i = 0; i < m_levelUpData.Count; i++)
        {
            if (m_levelUpData[i].m_type == type)
            {
                m_levelUpData.RemoveAt(i);
                break;
            }
        }
    }
}
public class LevelUpPartData
{
    public PoolPartType m_type;
    public long m_serTime;
    public string m_pos;
    public string m_modelName;

    /// <summary>
    /// Leaves every field at its default, so m_serTime stays 0.
    /// </summary>
    public LevelUpPartData()
    {

    }

    public LevelUpPartData(PoolPartType type, int time, string pos, string modelName)
    {
        m_type = type;
        // The finish time is the game clock's current time plus the given duration; for example, a
        // clock reading 1000 with time 60 stores 1060.
        m_serTime = GameTimeSystem.GetInstance().GetTime() + time;
        m_pos = pos;
        m_modelName = modelName;
    }
}

public class RechargeData
{
    public RechargeType m_type;

    public RechargeData(RechargeType type)
    {
        m_type = type;
    }
}
public class RoleData
{
    public int role_id;
    public int role_skillOne_lv;
    public int role_skillTwo_lv;
    public int role_skillThree_lv;
    public int role_skillFour_lv;
    public int m_usingNum;
    public bool have;

    /// <summary>
    /// Like MotorData, starts every skill level and m_usingNum at 0.
    /// </summary>
    public RoleData()
    {
        role_id = 0;
        role_skillOne_lv = 0;
        role_skillTwo_lv = 0;
        role_skillThree_lv = 0;
        role_skillFour_lv = 0;
        m_usingNum = 0;
        have = false;
    }

    public RoleData(int roleId, bool isHave = false)
    {
        role_id = roleId;
        role_skillOne_lv = 0;
        role_skillTwo_lv = 0;
        role_skillThree_lv = 0;
        role_skillFour_lv = 0;
        m_usingNum = 0;
        have = isHave;
    }
}
public class SetData
{
    public bool m_music;
    public bool m_effect;
    public bool m_draw;
    public bool m_move;

    public SetData()
    {
    }
    public SetData(bool music, bool effect, bool draw, bool move)
    {
        m_music = music;
        m_effect = effect;
        m_draw = draw;
        m_move = move;
    }
}
public class SevenDayData
{
    public int m_day;
    public SevenPropType m_type;
    public itemInfo propInfo;
    public GetTyoe m_getType;
    public SevenDayData()
    {
        // propInfo is never null on a new record; it starts with two "0" arguments.
        propInfo = new itemInfo("0", "0");
    }
}
public class SwimTaskData
{
    public long m_time;
    public int m_lookMainAdvTime;
    /// <summary>
    /// The three-argument constructor replaces this list with the passed one, and the record then
    /// shares that list with the caller.
    /// </summary>
    public List<swimtaskdata> m_allTask = new List<swimtaskdata>();

    public SwimTaskData()
    {
        m_time = 0;
        m_lookMainAdvTime = 0;
    }

    public SwimTaskData(long time, int num, List<swimtaskdata> allTask)
    {
        m_time = time;
        m_lookMainAdvTime = num;
        m_allTask = allTask;
    }
}
public class swimtaskdata
{
    public int m_id;
    public SwimTaskType type;
    public bool see_adv;

    public swimtaskdata()
    {
        m_id = 0;
        // New tasks start as NoFinish with see_adv false.
        type = SwimTaskType.NoFinish;
        see_adv = false;
    }
}
public class TaskPropData
{
    public random_item m_propInfo;
    public bool m_get;
    public bool m_canGet;
    /// <summary>
    /// get and canGet both default to false when omitted.
    /// </summary>
    public TaskPropData(random_item prop, bool get = false, bool canGet = false)
    {
        m_propInfo = prop;
        m_get = get;
        m_canGet = canGet;
    }
}
public class TeachData
{
    public bool m_firstGame;
    public bool m_mission;
    public bool m_box;
    public bool m_fish;
    public bool m_rank;
    public bool m_build;
    public bool m_levelOne;
    public bool m_levelTwo;
    public bool m_levelThree;
    public bool m_path;
    public bool m_role;
    public bool m_motor;

    /// <summary>
    /// Only m_mission and m_fish start true; every other flag starts false.
    /// </summary>
    public TeachData()
    {
        m_firstGame = false;
        m_mission = true;
        m_box = false;
        m_fish = true;
        m_rank = false;
        m_build = false;
        m_levelOne = false;
        m_levelTwo = false;
        m_levelThree = false;
        m_path = false;
        m_role = false;
        m_motor = false;
    }
}
public class VipData
{
    public long refreshTime;
    public bool isGetGold;
    public bool isGetDiamond;
    public bool isOpenBox;
    public int tryBoatId;
    public bool diamondBoxAdvOpen;
    public bool toolClipAdvOpen;
    public int advForPoolPower;

    /// <summary>
    /// tryBoatId starts at 801003 and advForPoolPower at 3; the other flags start false and
    /// refreshTime at 0.
    /// </summary>
    public VipData()
    {
        refreshTime = 0;
        isGetGold = false;
        isGetDiamond = false;
        isOpenBox = false;
        tryBoatId = 801003;
        diamondBoxAdvOpen = false;
        toolClipAdvOpen = false;
        advForPoolPower = 3;
    }
}
public class WaterBoxData
{
    public bool have;
    public int lv;
    public int fishNum;
    private int id;
    /// <summary>
    /// New water boxes start at level 0 holding 5 fish, owned or not.
    /// </summary>
    public WaterBoxData(int p_id, bool isHave)
    {
        id = p_id;
        have = isHave;
        lv = 0;
        fishNum = 5;
    }
}
