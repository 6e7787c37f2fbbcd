/*
 * Keeps the daily set of task rewards. On Init it reloads the saved list from PlayerPrefs when the
 * stored task log time is still today; otherwise it rolls a fresh list from the random group and
 * item tables. Completing a mission marks its reward claimable, GetProp grants every claimable
 * unclaimed reward through ItemSystem, and changes are written back as JSON.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaskSystem : Singleton<TaskSystem>
{
    private List<TaskPropData> m_allProp = new List<TaskPropData>();

    public TaskSystem()
    {
    }

    private void GetPropInfo()
    {
        string str = PlayerPrefs.GetString(GamePrefs.taskprop);
        this.m_allProp = Tools.JsonToObject<List<TaskPropData>>(str);
    }

    /// <summary>
    /// Refreshes when no reward list is saved, when no task data supplies a log time (the -1
    /// default), or when that log time is not today. Only otherwise is the saved list loaded.
    /// </summary>
    private void HaveProp()
    {
        if (!PlayerPrefs.HasKey(GamePrefs.taskprop))
        {
            this.RefreshProp();
            return;
        }
        long num = -1;
        if (PlayerPrefs.HasKey(GamePrefs.playertaskdata))
        {
            GameTaskData gameTaskDatum = Tools.JsonToObject<GameTaskData>(GamePrefs.getPrefString(GamePrefs.playertaskdata));
            num = gameTaskDatum.logTime;
        }
        if (num == (long)-1 || !Tools.IsCurrentDay(num))
        {
            this.RefreshProp();
            return;
        }
        this.GetPropInfo();
    }

    public override void Init()
    {
        this.HaveProp();
    }

    private void SaveProp()
    {
        PlayerPrefs.SetString(GamePrefs.taskprop, Tools.ObjectToJson(this.m_allProp));
    }

    public List<TaskPropData> GetAllPropInfo()
    {
        return this.m_allProp;
    }

    /// <summary>
    /// Ticks are 100-nanosecond units, so dividing by 10000000 gives seconds and the remainder over
    /// 86400 gives the second of the local day. The result is the seconds left until midnight:
    /// 22:00 (79200) gives 7200, and exactly midnight gives 0.
    /// </summary>
    public int GetTime()
    {
        int ticks = (int)(DateTime.Now.Ticks / (long)10000000 % (long)86400);
        if (ticks <= 0)
        {
            ticks = -ticks;
        }
        else
        {
            ticks = 86400 - ticks;
        }
        return ticks;
    }

    public List<string> GetMissionString()
    {
        List<string> strs = new List<string>();
        return strs;
    }

    /// <summary>
    /// Grants each reward that is claimable but not yet taken and marks it taken so it cannot be
    /// granted twice. The list is saved even when nothing was granted, and the returned list holds
    /// only what this call gave.
    /// </summary>
    public List<PropItemInfo> GetProp()
    {
        List<PropItemInfo> propItemInfos = new List<PropItemInfo>();
        for (int i = 0; i < this.m_allProp.Count; i++)
        {
            if (this.m_allProp[i].m_canGet && !this.m_allProp[i].m_get)
            {
                Singleton<ItemSystem>.GetInstance().PlusItem(this.m_allProp[i].m_propInfo.item_id, this.m_allProp[i].m_propInfo.item_count);
                this.m_allProp[i].m_get = true;
                this.m_allProp[i].m_canGet = false;
                propItemInfos.Add(new PropItemInfo(this.m_allProp[i].m_propInfo.item_id, this.m_allProp[i].m_propInfo.item_count));
            }
        }
        this.SaveProp();
        return propItemInfos;
    }

    public void MissionPropCanGet(int index)
    {
        // Indexes 0 to 3 match the four rewards RefreshProp creates; other indexes are ignored.
        // The flag is not saved here, only by the next SaveProp.
        if (index >= 4 || index < 0)
        {
            return;
        }
        this.m_allProp[index].m_canGet = true;
    }

    public bool PropCanGet()
    {
        bool flag = false;
        for (int i = 0; i < this.m_allProp.Count; i++)
        {
            if (this.m_allProp[i].m_canGet && !this.m_allProp[i].m_get)
            {
                flag = true;
                break;
            }
        }
        return flag;
    }

    /// <summary>
    /// For each slot 1 to 4, picks one group uniformly among box_type 5 groups with that equip
    /// number, then a weighted item from that group. With weights 2, 3 and 5 the roll is 0 to 9; a
    /// roll of 4 passes 2, stops at running total 5 and picks the second item.
    /// </summary>
    public void RefreshProp()
    {
        this.m_allProp.Clear();
        for (int i = 1; i < 5; i++)
        {
            List<random_group> randomGroups = new List<random_group>();
            foreach (KeyValuePair<int, random_group> keyValuePair in ReadXml.Instance.m_randomGroup)
            {
                if (keyValuePair.Value.box_type != 5 || keyValuePair.Value.box_equipNum != i)
                {
                    continue;
                }
                randomGroups.Add(keyValuePair.Value);
            }
            int num = UnityEngine.Random.Range(0, randomGroups.Count);
            List<random_item> randomItems = new List<random_item>();
            int item_weight = 0;
            foreach (KeyValuePair<int, random_item> keyValuePair1 in ReadXml.Instance.m_randomItem)
            {
                if (keyValuePair1.Value.roulette_group_id != randomGroups[num].random_item_id)
                {
                    continue;
                }
                randomItems.Add(keyValuePair1.Value);
                item_weight += keyValuePair1.Value.item_weight;
            }
            int num1 = UnityEngine.Random.Range(0, item_weight);
            int num2 = 0;
            int num3 = 0;
            while (num3 < randomItems.Count)
            {
                num2 += randomItems[num3].item_weight;
                if (num2 <= num1)
                {
                    num3++;
                }
                else
                {
                    TaskPropData taskPropDatum = new TaskPropData(randomItems[num3], false, false);
                    this.m_allProp.Add(taskPropDatum);
                    break;
                }
            }
        }
        this.SaveProp();
    }
}
