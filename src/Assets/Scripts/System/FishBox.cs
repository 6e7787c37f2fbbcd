/*
 * Tracks which aquariums the player owns and at what level, saved as JSON in PlayerPrefs. Init
 * first copies the aquarium ids from the ReadXml table into m_allBoxId, then loads or creates
 * m_allBoxData. The two lists stay index-aligned, and GetIndex turns an id into that shared index.
 * Levelling a box spends a resource, and reaching max level opens the box named as its
 * aquaria_back plus a scene level. Opening a box restarts the production timers of owned fish in
 * it, so this class calls into FishSystem.
 */
using UnityEngine;
using System.Collections.Generic;

public class FishBoxSystem : Singleton<FishBoxSystem>
{
    /// <summary>
    /// Aquarium ids in the table's enumeration order; position i here is also the position of that
    /// box's entry in m_allBoxData.
    /// </summary>
    protected List<int> m_allBoxId = new List<int>();
    /// <summary>
    /// Ownership and level per box, in the same order as m_allBoxId; the saved JSON holds no ids,
    /// so this order is the only link between them.
    /// </summary>
    protected List<WaterBoxData> m_allBoxData = new List<WaterBoxData>();

    public override void Init()
    {
        // Ids must be loaded first, because GetBoxData sizes and initialises its entries from
        // m_allBoxId.
        GetAllFishBoxId();
        GetBoxData();
    }

    protected void GetAllFishBoxId()
    {
        foreach (var v in ReadXml.Instance.m_aquariumsInfo)
        {
            m_allBoxId.Add(ReadXml.Instance.m_aquariumsInfo[v.Key].aquaria_id);
        }
    }

    protected void GetBoxData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.fishboxdata))
        {
            string str = PlayerPrefs.GetString(GamePrefs.fishboxdata);
            m_allBoxData = Tools.JsonToObject<List<WaterBoxData>>(str);
            // Saved entries are matched by position, so only table ids beyond the saved count get
            // fresh entries. For example, 3 saved entries and 5 table ids adds unowned entries at
            // their initial level for indexes 3 and 4. These are not written back until the next
            // save.
            for (int i = m_allBoxData.Count; i < m_allBoxId.Count; i++)//存档之后表中新加的浴缸(存档不存浴缸id, 按顺序对应)
            {
                m_allBoxData.Add(new WaterBoxData(m_allBoxId[i], false));
                InitFishBoxLv(m_allBoxId[i]);
            }
        }
        else
        {
            SaveFishBoxData(true);
        }
    }

    public void SaveFishBoxData(bool first = false)
    {
        if (!first)
        {
            PlayerPrefs.SetString(GamePrefs.fishboxdata, Tools.ObjectToJson(m_allBoxData));
        }
        else
        {
            for (int i = 0; i < m_allBoxId.Count; i++)
            {
                // On a fresh save only the first box in table order starts owned.
                bool have = i == 0 ? true : false;
                WaterBoxData v = new WaterBoxData(m_allBoxId[i], have);
                m_allBoxData.Add(v);
                // Runs after the Add so that GetIndex(id) points at the entry just created.
                InitFishBoxLv(m_allBoxId[i]);
            }

            PlayerPrefs.SetString(GamePrefs.fishboxdata, Tools.ObjectToJson(m_allBoxData));
        }
    }

    private void InitFishBoxLv(int id)
    {
        int index = GetIndex(id);
        aquariums_info info = GetBoxInfo(id);
        m_allBoxData[index].lv = info.lv_init;
    }


    public WaterBoxData GetFishBoxData(int id)
    {
        return m_allBoxData[GetIndex(id)];
    }

    public bool FishBoxIsHave(int id)
    {
        return GetFishBoxData(id).have;
    }
    /// <summary>
    /// 获取当前所有浴缸的ID
    /// </summary>
    /// <returns></returns>
    public List<int> GetShowFishBoxId()
    {
        // Returns the live list, not a copy.
        return m_allBoxId;
    }

    /// <summary>
    /// Linear scan of the aquarium table by aquaria_id; returns null when no row matches.
    /// </summary>
    public aquariums_info GetBoxInfo(int m_id)
    {
        aquariums_info info = null;
        foreach (var v in ReadXml.Instance.m_aquariumsInfo)
        {
            if (m_id == ReadXml.Instance.m_aquariumsInfo[v.Key].aquaria_id)
            {
                info = ReadXml.Instance.m_aquariumsInfo[v.Key];
                break;
            }
        }
        return info;
    }

    /// <summary>
    /// 获取该池子中的鱼的id
    /// </summary>
    /// <returns></returns>
    public List<int> GetPoolFish(int poolId)
    {
        List<int> AllFishId = Singleton<FishSystem>.GetInstance().GetShowFishId();
        List<int> poolFishId = new List<int>();
        for (int i = 0; i < AllFishId.Count; i++)
        {
            if (Singleton<FishSystem>.GetInstance().GetFishInfo(AllFishId[i]).aquaria_id == poolId)
            {
                poolFishId.Add(AllFishId[i]);
            }
        }
        return poolFishId;
    }

    public bool OpenFishBox(int id)
    {
        if (m_allBoxData[GetIndex(id)].have)
        {
        }
        else
        {
            // An unowned box opens only once its prerequisite box is maxed; an already owned box
            // returns false with no change.
            if (FrontFishBoxLevelMax(id))
            {
                m_allBoxData[GetIndex(id)].have = true;
                List<int> AllFishId = Singleton<FishSystem>.GetInstance().GetShowFishId();
                for (int i = 0; i < AllFishId.Count; i++)
                {
                    // OpenFish starts a timer only for fish whose box is owned, so owned fish of a
                    // newly opened box start counting here.
                    if (Singleton<FishSystem>.GetInstance().GetFishInfo(AllFishId[i]).aquaria_id == id)
                    {
                        if (Singleton<FishSystem>.GetInstance().FishIsHave(AllFishId[i]))
                        {
                            Singleton<FishSystem>.GetInstance().SetTimeData(AllFishId[i]);
                        }
                    }
                }
                return true;
            }
        }
        return false;
    }

    public bool FrontFishBoxLevelMax(int id)
    {
        aquariums_info info = GetBoxInfo(id);
        // An aquaria_front of -1 means the box has no prerequisite; otherwise the front box's
        // level must equal its lv_max.
        if (info.aquaria_front != -1)
        {
            WaterBoxData have = m_allBoxData[GetIndex((info.aquaria_front))];
            aquariums_info card = GetBoxInfo(info.aquaria_front);
            if (have.lv == card.lv_max)
            {
                return true;
            }
        }
        else
        {
            return true;
        }

        return false;
    }

    public bool FishBoxLevelMax(int id)
    {
        WaterBoxData have = m_allBoxData[GetIndex(id)];
        aquariums_info card = GetBoxInfo(id);
        if (have.lv == card.lv_max)
        {
            return true;
        }
        return false;
    }

    public void FishBoxLevelUp(int fishBoxId)
    {
        if (m_allBoxData[GetIndex(fishBoxId)].have)
        {
            WaterBoxData fishBox = GetFishBoxData(fishBoxId);
            aquariums_level fishBoxLevel = GetLevelUpInfo(fishBoxId);
            aquariums_info fishBoxInfo = GetBoxInfo(fishBoxId);
            // The cost comes from the row for the current level, read before the increment. For
            // example, at lv 2 the lv-2 row's res_count of levelup_res is both checked and spent.
            if (fishBox.lv < fishBoxInfo.lv_max && fishBoxLevel.res_count <= Singleton<ItemSystem>.GetInstance().GetItemData(fishBoxLevel.levelup_res).m_haveNum)
            {
                SystemTools.MoneyIsGone(SystemTools.GetMoneyType(fishBoxLevel.levelup_res),fishBoxLevel.res_count);
                
                GetFishBoxData(fishBoxId).lv++;
                // Each level-up adds that row's point_times to the player's TopTimes.
                Singleton<PlayerInfoSystem>.GetInstance().TopTimes += fishBoxLevel.point_times;
                if (GetFishBoxData(fishBoxId).lv == fishBoxInfo.lv_max)
                {
                    // At max level the aquaria_back box is opened; its FrontFishBoxLevelMax check
                    // now passes because this box has just reached lv_max.
                    if (fishBoxInfo.aquaria_back != -1)
                    {
                        OpenFishBox(fishBoxInfo.aquaria_back);
                        aquariums_info info = GetBoxInfo(fishBoxInfo.aquaria_back);
                        OpenLevel(info.aquaria_sceneid);
                    }
                }
                SaveFishBoxData();
            }
        }
        else
        {
            Debug.Log("还没有该浴缸");
        }
    }

    protected void OpenLevel(int index)
    {
        // Scene ids are passed on plus one, so scene id 0 opens level 1.
        Singleton<LevelSystem>.GetInstance().OpenLevel(index + 1);
    }

    public aquariums_level GetLevelUpInfo(int fishBoxId)
    {
        aquariums_level info = null;
        // Uses the current level, so the returned row holds the cost of going from this level to
        // the next.
        int lv = GetFishBoxData(fishBoxId).lv;
        for (int i = 0; i < ReadXml.Instance.m_aquariumsLevel.Count; i++)
        {
            if (ReadXml.Instance.m_aquariumsLevel[i].aquaria_id == fishBoxId && ReadXml.Instance.m_aquariumsLevel[i].aquaria_level == lv)
            {
                info = ReadXml.Instance.m_aquariumsLevel[i];
                break;
            }
        }
        return info;
    }

    protected int GetIndex(int id)
    {
        // An id not in m_allBoxId falls through to index 0, so it reads or changes the first box's
        // entry.
        int index = 0;
        for (int i = 0; i < m_allBoxId.Count; i++)
        {
            if (id == m_allBoxId[i])
            {
                index = i;
                break;

            }
        }
        return index;
    }
}
