/*
 * Tracks the three pools' upgrade state in a list indexed by pool id minus one, stored as JSON in
 * PlayerPrefs. LevelUpPool queues a part build, CutTime pulls its finish time earlier, and
 * SetFinishTime zeroes it. BuildIsLevelUpFinish then compares each finish time with
 * GameTimeSystem's clock and completes due builds through LevelUpFinish. Completion raises the
 * part's level and the pool's upgrade count; twelve upgrades unlock the next pool, and a full
 * third pool opens a role. Most query methods treat ids outside 1..3 as false or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolLevelUpSystem : Singleton<PoolLevelUpSystem>
{
    /// <summary>
    /// 该系统管理各个鱼池当前状态
    /// </summary>
    protected List<PoolLevelUpData> m_poolData = new List<PoolLevelUpData>();

    public override void Init()
    {
        GetPoolData();
    }

    private void GetPoolData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.poolData))
        {
            string str = PlayerPrefs.GetString(GamePrefs.poolData);
            m_poolData = Tools.JsonToObject<List<PoolLevelUpData>>(str);
        }
        else
        {
            // No saved key means first run, so SavePoolData(true) builds the default pools before
            // writing.
            SavePoolData(true);
        }
    }

    public void SavePoolData(bool first = false)
    {
        if (!first)
        {
            PlayerPrefs.SetString(GamePrefs.poolData, Tools.ObjectToJson(m_poolData));
        }
        else
        {
            // Creates pools 1, 2 and 3 in order, so index i holds pool id i+1. Only pool 1 then
            // has its lock cleared.
            for (int i = 0; i < 3; i++)
            {
                PoolLevelUpData d = new PoolLevelUpData();
                d.m_poolId = i + 1;
                m_poolData.Add(d);
            }
            OpenAPoolNotSave(1);
            PlayerPrefs.SetString(GamePrefs.poolData, Tools.ObjectToJson(m_poolData));
        }
    }

    /// <summary>
    /// 剪刀加速升级
    /// </summary>
    /// <param name="poolId"></param>
    /// <param name="pos"></param>
    /// <param name="min"></param>
    public void CutTime(int poolId, string pos, int min, int diamond)
    {
        // Finds the first build entry matching both the pool id and the position, and moves its
        // finish time earlier by min times diamond. For example, min 60 and diamond 5 subtract
        // 300. The outer break stops after that one hit, and with no match nothing is saved.
        bool isHave = false;
        for (int i = 0; i < m_poolData.Count; i++)
        {
            for (int j = 0; j < m_poolData[i].m_levelUpData.Count; j++)
            {
                if (m_poolData[i].m_levelUpData[j].m_pos == pos
                    && m_poolData[i].m_poolId == poolId)
                {
                    m_poolData[i].m_levelUpData[j].m_serTime -= min * diamond;
                    SavePoolData();
                    isHave = true;
                    break;
                }
            }

            if (isHave)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Returns null for ids outside 1..3.
    /// </summary>
    public PoolLevelUpData GetPoolData(int poolId)
    {
        PoolLevelUpData result = null;

        if (poolId > 0 && poolId < 4)
        {
            result = m_poolData[poolId - 1];
        }
        return result;
    }

    public List<PoolLevelUpData> GetLevelUpData()
    {
        return m_poolData;
    }

    public void LevelUpPool(PoolInfo info)
    {
        // Indexes pool_id-1 without a range check, so pool_id must be 1..3.
        PoolPartType t = PoolInfo.GetPartType(info.up_point);
        PoolLevelUpData d = null;
        d = m_poolData[info.pool_id - 1];

        // The queued entry is built from info's build time, position and model name. The same
        // build_time is handed to the SDK to schedule a local notification.
        LevelUpPartData p = new LevelUpPartData(t, info.build_time, info.levelUp_pos, info.model_name);
        d.m_levelUpData.Add(p);
        SavePoolData();

        SDKMannger.setNotification("汤姆和安吉拉说水上乐园的新房子建好啦！快去看看！", info.build_time);
    }

    public void LevelUpFinish(int poolId, PoolPartType type)
    {
        PoolLevelUpData d = null;

        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            // m_upNum counts completed upgrades, and RemoveItem takes the finished part of this
            // type off the pool's list.
            d.m_upNum++;
            d.RemoveItem(type);

            switch (type)
            {
                case PoolPartType.pool:
                    d.poolLv++;
                    break;
                case PoolPartType.fishPool:
                    d.fishPoolLv++;
                    break;
                case PoolPartType.filter:
                    d.filterLv++;
                    break;
                case PoolPartType.water:
                    d.waterLv++;
                    break;
                case PoolPartType.dressA:
                    d.dressALv++;
                    break;
                case PoolPartType.dressB:
                    d.dressBLv++;
                    break;
                case PoolPartType.path:
                    d.pathLv++;
                    break;
                default:
                    break;
            }

            // Twelve upgrades fill a pool and unlock the next one. For pool 3 the id 4 is out of
            // range, and OpenAPoolNotSave ignores it.
            if (PoolIsFull(poolId))
            {
                OpenAPoolNotSave(poolId + 1);
            }
            // Each completed upgrade also bumps the player's TopTimes. It saves because the
            // incremented value is always larger.
            Singleton<PlayerInfoSystem>.GetInstance().TopTimes++;
            SavePoolData();
        }

        // Checked after every call, even for an out-of-range id. OpenRoleOnOnce grants the role's
        // unlock items when the role is already owned.
        if (PoolIsFull(3))
        {
            Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(705002);
        }
    }

    /// <summary>
    /// Clears the lock flag without writing PlayerPrefs; callers save afterwards.
    /// </summary>
    public void OpenAPoolNotSave(int poolId)
    {
        PoolLevelUpData d = null;

        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            d.isLock = false;
        }
    }

    /// <summary>
    /// Returns isLock itself, so true means the pool is still locked. Out-of-range ids give false.
    /// </summary>
    public bool PoolIsOpen(int poolId)
    {
        PoolLevelUpData d = null;
        bool lockState = false;

        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            lockState = d.isLock;
        }
        return lockState;
    }

    public bool PoolIsFull(int poolId)
    {
        PoolLevelUpData d = null;
        bool f = false;
        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            if (d.m_upNum >= 12)
            {
                f = true;
            }
        }

        return f;
    }

    /// <summary>
    /// True whenever pathLv is zero or above, whereas PoolCanVisit needs exactly zero.
    /// </summary>
    public bool PoolPathIsUp(int poolId)
    {
        PoolLevelUpData d = null;
        bool b = false;
        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            if (d.pathLv >= 0)
            {
                b = true;
            }
        }

        return b;
    }

    /// <summary>
    /// Fishing needs a pool level of 2 or more.
    /// </summary>
    public bool FishPoolCanFish(int poolId)
    {
        PoolLevelUpData d = null;
        bool b = false;
        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            if (d.poolLv >= 2)
            {
                b = true;
            }
        }

        return b;
    }

    public List<string> BuildIsLevelUpFinish()
    {
        // Collects the position of every build whose finish time has passed and completes each one
        // through LevelUpFinish as it is found.
        long nowTime = GameTimeSystem.GetInstance().GetTime();
        List<string> pos = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            PoolLevelUpData d = m_poolData[i];

            List<LevelUpPartData> list = d.m_levelUpData;
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].m_serTime <= nowTime)
                {
                    pos.Add(list[j].m_pos);
                    LevelUpFinish(i + 1, list[j].m_type);
                }
            }
        }

        return pos;
    }

    /// <summary>
    /// Zeroes the finish time of the first queued part of info's type, so the next
    /// BuildIsLevelUpFinish treats it as due. It does not save.
    /// </summary>
    public void SetFinishTime(PoolInfo info)
    {
        PoolLevelUpData d = m_poolData[info.pool_id - 1];
        PoolPartType t = PoolInfo.GetPartType(info.up_point);
        for (int i = 0; i < d.m_levelUpData.Count; i++)
        {
            if (d.m_levelUpData[i].m_type == t)
            {
                d.m_levelUpData[i].m_serTime = 0;
                break;
            }
        }
    }

    public bool PoolCanVisit(int poolId)
    {
        PoolLevelUpData d = null;
        bool b = false;
        if (poolId > 0 && poolId < 4)
        {
            d = m_poolData[poolId - 1];
            if (d.pathLv == 0)
            {
                b = true;
            }
        }

        return b;
    }

    /// <summary>
    /// Total completed upgrades across the three pools minus 3. For example, counts 4, 1 and 1 give
    /// 3.
    /// </summary>
    public int GetBuildNum()
    {
        int a = GetPoolData(1).m_upNum;
        a = a + GetPoolData(2).m_upNum;
        a = a + GetPoolData(3).m_upNum;

        return (a - 3);
    }
}
