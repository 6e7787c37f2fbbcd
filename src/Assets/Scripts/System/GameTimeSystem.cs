/*
 * Provides timestamps in seconds: GetTime reads the device clock, and GetSerTime adds seconds
 * since startup to a network offset. GetNowTime refreshes that offset, seeds DanSystem's
 * timestamps on a first run and then initialises SwimTaskSystem.
 */
using UnityEngine;
using System;

public class GameTimeSystem : MonoBehaviour
{

    private static GameTimeSystem Instance = null;

    /// <summary>
    /// Returns the instance set in Awake, or null before any Awake has run.
    /// </summary>
    public static GameTimeSystem GetInstance()
    {
        return Instance;
    }

    private long m_time;

    private int passday;

    private int time;

    private int rankDay = 7;//段位的刷新时间(7)

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {

    }


    /// <summary>
    /// 本地时间(秒)
    /// </summary>
    /// <returns></returns>
    public long GetTime()
    {
        TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        long time = Convert.ToInt64(ts.TotalSeconds);
        return time;
    }

    public long GetSerTime()
    {
        return m_time + (int)Time.realtimeSinceStartup;
    }


    public int GetHour()
    {
        return DateTime.Now.Hour - time;
    }

    public void GetNowTime()//获取当前时间（联网状态）
    {
        long val = Tools.GetNetSecondTime();
        // A -1 from the network call marks the offline state that TimeIsNet reports.
        if (val == -1)
        {
            m_time = -1;
        }
        else
        {
            m_time = val - (64 + time) * 60 * 60 + 3600 * (24 * passday);
        }
        if (Singleton<DanSystem>.GetInstance().isFirst)
        {
            int refeshTime = (int)GetTime() + GetRefreshTime();
            Singleton<DanSystem>.GetInstance().SetDanTime(refeshTime);
            Singleton<DanSystem>.GetInstance().SetClearDanTime(refeshTime);
        }
        Singleton<SwimTaskSystem>.GetInstance().Init();
    }

    public bool TimeIsNet()//判断是否联网
    {
        return m_time == -1 ? false : true;
    }

    public int GetRefreshTime()
    {
        // Seconds until the next boundary of a rankDay-day period. With rankDay 7 the period is
        // 604800; if GetSerTime() - 86400 leaves 4000 modulo the period, the result is 600800.
        return (int)(rankDay * 24 * 3600 - (GetSerTime() - 24 * 3600) % (rankDay * 24 * 3600));
    }

    public string GetTimeString(int time)
    {

        // Example: 90061 gives day 1, hour 1, minute 1, shown as 1天01:01; leftover seconds are
        // dropped.
        var day = time / (3600 * 24);
        var hour = time % (3600 * 24) / 3600;
        var min = ((time % (3600 * 24)) % 3600) / 60;

        string str = string.Empty;
        if (day != 0)
        {
            str += day + "天";
        }
        str += hour > 9 ? hour.ToString() : "0" + hour;
        str += ":";
        str += min > 9 ? min.ToString() : "0" + min;
        return str;
    }
}
