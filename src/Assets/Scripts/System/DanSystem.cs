/*
 * Tracks a star count and the tier it falls in, as a Dan row from ReadXml.Instance.m_dan, and
 * saves the DanData to PlayerPrefs as JSON after each change. A tier is found by walking the Dan
 * list and adding up need_Stars until the count fits; the plus flag decides whether a count
 * exactly on a threshold stays in that tier. ClearDan moves the stars into m_passStars. GetDanProp
 * then grants the rewards of the tier those passed stars reach and zeroes them, and pushes forward
 * the m_dan.time that CanGetProp checks. Init must run first because m_dan is only set there.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DanSystem : Singleton<DanSystem>
{

    protected DanData m_dan;
    /// <summary>
    /// Set true only when no saved data existed; GameTimeSystem.GetNowTime reads it to seed both
    /// timestamps, and SetDanTime or SetClearDanTime reset it.
    /// </summary>
    public bool isFirst = false;//是否第一次玩游戏

    public override void Init()
    {
        GetDanData();
    }

    protected void GetDanData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.danData))
        {
            string str = PlayerPrefs.GetString(GamePrefs.danData);
            m_dan = Tools.JsonToObject<DanData>(str);
        }
        else
        {
            // No save yet, so SaveDanData(true) builds a default DanData, stores it and raises
            // isFirst.
            SaveDanData(true);
        }
    }

    public void SaveDanData(bool first = false)
    {
        if (!first)
        {
            PlayerPrefs.SetString(GamePrefs.danData, Tools.ObjectToJson(m_dan));
        }
        else
        {
            m_dan = new DanData();
            PlayerPrefs.SetString(GamePrefs.danData, Tools.ObjectToJson(m_dan));
            isFirst = true;
        }

    }

    public void SetClearDanTime(int time)
    {

        isFirst = false;
        m_dan.clearDan = time;
        SaveDanData();

    }

    public void SetDanTime(int time)
    {
        isFirst = false;
        m_dan.time = time;
        SaveDanData();
    }

    /// <summary>
    /// Example with need_Stars 3, 4, 5 and m_stars 3: the running thresholds are 3, 7, 12. With
    /// plus on, the first tier matches (3 &lt;= 3); with plus off, the walk moves on to the second
    /// (3 &lt; 7). A count past every threshold falls back to the last tier, and an empty list
    /// throws there.
    /// </summary>
    public Dan GetNowDan()
    {

        Dan dan = null;

        List<Dan> dans = ReadXml.Instance.m_dan;

        var id = 0;

        for (int i = 0; i < dans.Count; i++)
        {
            id += dans[i].need_Stars;

            if (m_dan.plus)
            {
                if (m_dan.m_stars <= id)
                {
                    dan = dans[i];
                    break;
                }
            }
            else
            {

                if (m_dan.m_stars < id)
                {
                    dan = dans[i];
                    break;
                }
            }
        }
        if (dan == null)
        {
            dan = dans[dans.Count - 1];
        }
        return dan;
    }

    /// <summary>
    /// Same walk as GetNowDan, but over m_passStars, the count ClearDan saved.
    /// </summary>
    public Dan GetLastDan()
    {
        Dan dan = null;

        List<Dan> dans = ReadXml.Instance.m_dan;

        var id = 0;

        for (int i = 0; i < dans.Count; i++)
        {
            id += dans[i].need_Stars;

            if (m_dan.plus)
            {
                if (m_dan.m_passStars <= id)
                {
                    dan = dans[i];
                    break;
                }
            }
            else
            {

                if (m_dan.m_passStars < id)
                {
                    dan = dans[i];
                    break;
                }
            }


        }

        if (dan == null)
        {
            dan = dans[dans.Count - 1];
        }
        return dan;
    }

    public void SetDanDataPlus(bool val)
    {
        m_dan.plus = val;
        SaveDanData();
    }

    /// <summary>
    /// Returns the stars held inside the current tier. With need_Stars 3, 4, 5, m_stars 5 and plus
    /// off: 5-3=2, then 2-4=-2 is negative, so 4 is added back and the result is 2. With plus on,
    /// reaching exactly 0 also stops, so 3 stars give 3 rather than 0.
    /// </summary>
    public int LightStar()
    {
        List<Dan> dans = ReadXml.Instance.m_dan;

        int star = m_dan.m_stars;

        for (int i = 0; i < dans.Count; i++)
        {

            star -= dans[i].need_Stars;
            if (m_dan.plus)
            {
                if (star <= 0)
                {
                    star += dans[i].need_Stars;
                    break;
                }
            }
            else
            {
                if (star < 0)
                {
                    star += dans[i].need_Stars;
                    break;
                }
            }
        }

        return star;
    }

    public int GetStarNum()
    {
        return m_dan.m_stars;
    }

    public int GetStarCount()
    {
        List<Dan> dans = ReadXml.Instance.m_dan;
        int num = 0;
        for (int i = 0; i < dans.Count; i++)
        {
            num += dans[i].need_Stars;
        }
        return num;
    }

    /// <summary>
    /// Moves the count one step, kept between 0 and the GetStarCount total, logs it, then sets the
    /// PlayerInfoSystem flag that matches the new tier id (2 to 5); these flags are only ever set
    /// true here.
    /// </summary>
    public void StarNum(bool plus)
    {
        var maxStar = GetStarCount();
        if (plus)
        {
            if (m_dan.m_stars < maxStar)
            {
                m_dan.m_stars++;
            }
        }
        else
        {
            if (m_dan.m_stars > 0)
            {
                m_dan.m_stars--;
            }
        }
        UMengMannger.Instance.logPlayerStartCount(m_dan.m_stars);

        if (GetNowDan().id == 5)
        {
            Singleton<PlayerInfoSystem>.GetInstance().IsKing = true;
        }
        else if (GetNowDan().id == 4)
        {
            Singleton<PlayerInfoSystem>.GetInstance().IsDiamond = true;
        }
        else if (GetNowDan().id == 3)
        {
            Singleton<PlayerInfoSystem>.GetInstance().IsGold = true;
        }
        else if (GetNowDan().id == 2)
        {
            Singleton<PlayerInfoSystem>.GetInstance().IsYin = true;
        }

        SaveDanData();

    }

    public bool CanGetProp()
    {
        bool can = false;
        if (GameTimeSystem.GetInstance().GetTime() > m_dan.time)
        {
            can = true;
        }
        return can;
    }

    /// <summary>
    /// Splits the passed tier's comma-separated propId and propCount by position, so propCount
    /// needs at least as many int entries as propId. SetDanTime already saves, so the last save is
    /// what stores the zeroed m_passStars.
    /// </summary>
    public List<itemInfo> GetDanProp()
    {
        Dan dan = GetLastDan();

        List<itemInfo> item = new List<itemInfo>();
        string[] itemid = dan.propId.Split(',');
        string[] itemnum = dan.propCount.Split(',');
        for (int i = 0; i < itemid.Length; i++)
        {
            Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(itemid[i]), int.Parse(itemnum[i]));
            item.Add(new itemInfo(itemid[i], itemnum[i]));
        }
        SetDanTime((int)GameTimeSystem.GetInstance().GetTime() + GameTimeSystem.GetInstance().GetRefreshTime());
        m_dan.m_passStars = 0;
        SaveDanData();
        return item;
    }

    public int GetClearDanTime()
    {
        return m_dan.clearDan;
    }

    /// <summary>
    /// The stars become passed stars before they are zeroed, so GetLastDan and GetDanProp work from
    /// the tier reached before the clear.
    /// </summary>
    public void ClearDan()
    {
        m_dan.m_passStars = m_dan.m_stars;

        m_dan.m_stars = 0;

        SetClearDanTime((int)GameTimeSystem.GetInstance().GetTime() + GameTimeSystem.GetInstance().GetRefreshTime());
        SaveDanData();
    }

}
