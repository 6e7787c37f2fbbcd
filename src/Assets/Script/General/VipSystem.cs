/*
 * Holds the daily VIP record, stored as JSON in PlayerPrefs: a trial boat id, reward and ad flags,
 * and the game time of the next reset. Init loads or creates the record, then RefreshVipInfo
 * replaces it once GetTime reaches refreshTime. Each property setter writes the record back
 * immediately.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VipSystem : Singleton<VipSystem>
{
    protected VipData m_vipData;

    public VipSystem()
    {
    }

    /// <summary>
    /// Without a saved record, creates a fresh one through SaveData(true); otherwise deserialises
    /// the stored JSON.
    /// </summary>
    protected void GetAllData()
    {
        if (!PlayerPrefs.HasKey(GamePrefs.vipData))
        {
            this.SaveData(true);
            return;
        }
        string str = PlayerPrefs.GetString(GamePrefs.vipData);
        this.m_vipData = Tools.JsonToObject<VipData>(str);
    }

    /// <summary>
    /// Picks uniformly among showable motorboats other than 801001, and falls back to 801003 if
    /// there are none.
    /// </summary>
    public int GetBoatId()
    {
        int num = 801003;
        List<int> nums = new List<int>();
        foreach (KeyValuePair<int, motorboat> keyValuePair in ReadXml.Instance.m_motorboat)
        {
            if (keyValuePair.Value.can_show != 1 || keyValuePair.Key == 801001)
            {
                continue;
            }
            nums.Add(keyValuePair.Key);
        }
        if (nums.Count != 0)
        {
            num = nums[UnityEngine.Random.Range(0, nums.Count)];
        }
        return num;
    }

    public override void Init()
    {
        this.GetAllData();
        this.RefreshVipInfo();
    }

    public void RefreshData()
    {
        this.SaveData(true);
    }

    /// <summary>
    /// When the reset time has passed, rebuilds the record, which also rolls a new trial boat. For
    /// VIP players it then equips that boat as the motor in use.
    /// </summary>
    public void RefreshVipInfo()
    {
        if (!this.CanRefresh())
        {
            return;
        }
        this.RefreshData();
        if (Singleton<PlayerInfoSystem>.GetInstance().IsVip)
        {
            Singleton<PlayerInfoSystem>.GetInstance().UsingMotor = this.m_vipData.tryBoatId;
        }
    }

    public void SaveData(bool first = false)
    {
        if (first)
        {
            long time = GameTimeSystem.GetInstance().GetTime();
            // Rounds the game time down to whole days and adds one, giving the start of the next
            // day: 90000 becomes day 2, so refreshTime is 172800. A record created now therefore
            // cannot refresh before that boundary.
            int num = (int)(time / (long)3600 / (long)24) + 1;
            time = (long)num * 24 * 3600;
            this.m_vipData = new VipData()
            {
                refreshTime = time,
                tryBoatId = this.GetBoatId(),
                diamondBoxAdvOpen = true,
                toolClipAdvOpen = true,
                advForPoolPower = 0
            };
        }
        PlayerPrefs.SetString(GamePrefs.vipData, Tools.ObjectToJson(this.m_vipData));
    }

    /// <summary>
    /// True once GetTime reaches refreshTime, so a refreshTime of 172800 passes at time 172800 or
    /// later.
    /// </summary>
    public bool CanRefresh()
    {
        bool flag = false;
        if (GameTimeSystem.GetInstance().GetTime() >= (this.m_vipData.refreshTime))
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// The setters in this class save on every assignment, so setting several values writes
    /// PlayerPrefs once per value.
    /// </summary>
    public bool GetGold
    {
        get
        {
            return this.m_vipData.isGetGold;
        }
        set
        {
            this.m_vipData.isGetGold = value;
            this.SaveData(false);
        }
    }

    public bool GetDiamond
    {
        get
        {
            return this.m_vipData.isGetDiamond;
        }
        set
        {
            this.m_vipData.isGetDiamond = value;
            this.SaveData(false);
        }
    }

    public bool OpenBox
    {
        get
        {
            return this.m_vipData.isOpenBox;
        }
        set
        {
            this.m_vipData.isOpenBox = value;
            this.SaveData(false);
        }
    }

    public int TryBoat
    {
        get
        {
            return this.m_vipData.tryBoatId;
        }
        set
        {
            this.m_vipData.tryBoatId = value;
            this.SaveData(false);
        }
    }

    public bool DiamondBoxAdvOpen
    {
        get
        {
            return this.m_vipData.diamondBoxAdvOpen;
        }
        set
        {
            this.m_vipData.diamondBoxAdvOpen = value;
            this.SaveData(false);
        }
    }

    public bool ToolClipAdvOpen
    {
        get
        {
            return this.m_vipData.toolClipAdvOpen;
        }
        set
        {
            this.m_vipData.toolClipAdvOpen = value;
            this.SaveData(false);
        }
    }
    public int AdvForPoolPower
    {
        get
        {
            return this.m_vipData.advForPoolPower;
        }
        set
        {
            this.m_vipData.advForPoolPower = value;
            this.SaveData(false);
        }
    }
}
