/*
 * Keeps the daily swim tasks, one slot per task group up to eight, with their states, an expiry
 * time and an ad counter, all stored as JSON in PlayerPrefs. A first run picks the first task of
 * each group. Once the expiry has passed, RefreshSwimTask moves every slot to the next task of its
 * group, as RefreshTask does on demand, and sets the expiry to the next day boundary. TaskIndex
 * selects the slot that FinishTask marks Finish; GetTaskProp grants a slot's rewards and sets it
 * to PropIsGet.
 */
using System.Collections.Generic;
using UnityEngine;

public class SwimTaskSystem : Singleton<SwimTaskSystem>
{
    //保存的数据
    protected SwimTaskData m_taskData;

    //当前选择了哪个任务
    protected int m_taskIndex;

    private LevelPassType m_levelType;

    public LevelPassType LevelType
    {
        get
        {
            return m_levelType;
        }
        set
        {
            m_levelType = value;
        }
    }

    public int TaskIndex
    {
        get
        {
            return m_taskIndex;
        }
        set
        {
            m_taskIndex = value;
        }
    }

    public override void Init()
    {
        GetAllData();
    }

    public SwimTaskData GetSaveData()
    {
        return m_taskData;
    }

    //看广告机会
    public int AdvNum
    {
        get
        {
            return m_taskData.m_lookMainAdvTime;
        }
        set
        {
            // Every change is saved immediately.
            m_taskData.m_lookMainAdvTime = value;
            SaveData();
        }
    }

    #region 数据部分
    protected void GetAllData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.swimTaskData))
        {
            string data = PlayerPrefs.GetString(GamePrefs.swimTaskData);
            m_taskData = Tools.JsonToObject<SwimTaskData>(data);
        }
        else
        {
            SaveData(true);
        }
    }

    public void SaveData(bool first = false)
    {
        if (first == false)
        {
            PlayerPrefs.SetString(GamePrefs.swimTaskData, Tools.ObjectToJson(m_taskData));
        }
        else
        {
            // The expiry is the start of the next whole day: t = 90000 gives dayNow 2 and an
            // m_time of 172800.
            long day = GameTimeSystem.GetInstance().GetTime();
            int dayNow = (int)(day / 3600 / 24) + 1;
            day = dayNow * 24 * 3600;

            m_taskData = new SwimTaskData();
            m_taskData.m_time = day;
            // The first-run path builds the groups without reading any earlier list.
            m_taskData.m_allTask = GetAGroupData(true);
            PlayerPrefs.SetString(GamePrefs.swimTaskData, Tools.ObjectToJson(m_taskData));
        }
    }

    public void FinishTask()
    {
        // An out-of-range TaskIndex leaves everything unchanged, LevelType included.
        if (TaskIndex < m_taskData.m_allTask.Count)
        {
            swimmingtask missionInfo = ReadXml.Instance.m_swimTask[m_taskData.m_allTask[TaskIndex].m_id];

            m_taskData.m_allTask[TaskIndex].type = SwimTaskType.Finish;
            SaveData();

            LevelType = LevelPassType.Success;
        }
    }

    public void GetTaskProp(int index)
    {
        if (index < m_taskData.m_allTask.Count)
        {
            m_taskData.m_allTask[index].type = SwimTaskType.PropIsGet;

            swimmingtask missionInfo = ReadXml.Instance.m_swimTask[m_taskData.m_allTask[index].m_id];

            // Reward ids and counts are comma lists paired by index, read from taskgeting_id and
            // task_need.
            string[] allClip = missionInfo.taskgeting_id.Split(',');
            string[] allNum = missionInfo.task_need.Split(',');

            for (int i = 0; i < allClip.Length; i++)
            {
                Singleton<ItemSystem>.GetInstance().PlusItem(int.Parse(allClip[i]), int.Parse(allNum[i]));
            }

            SaveData();
        }
    }

    public bool TaskAreFinish()
    {
        List<swimtaskdata> allTask = m_taskData.m_allTask;

        bool yes = true;
        for (int i = 0; i < allTask.Count; i++)
        {
            swimmingtask limit = ReadXml.Instance.m_swimTask[allTask[i].m_id];

            bool fishIsHave = Singleton<FishSystem>.GetInstance().FishIsHave(limit.isFishMission);

            // Tasks for which FishIsHave reports false are ignored. The result is false as soon as
            // one counted task has not reached PropIsGet, and true for an empty list.
            if (allTask[i].type != SwimTaskType.PropIsGet && fishIsHave == true)
            {
                yes = false;
                break;
            }
        }

        return yes;
    }

    //刷新任务(看广告中使用)
    public void RefreshTask()
    {
        long day = GameTimeSystem.GetInstance().GetTime();
        int dayNow = (int)(day / 3600 / 24) + 1;
        day = dayNow * 24 * 3600;

        m_taskData.m_time = day;
        m_taskData.m_allTask = GetAGroupData();
        // Unlike RefreshSwimTask, this also resets the ad counter to zero.
        m_taskData.m_lookMainAdvTime = 0;

        SaveData();
    }

    //游戏开始就刷新任务
    public void RefreshSwimTask()
    {
        // The remaining time is cast to int; once it goes negative, the expiry has passed and the
        // groups advance.
        int needTime = (int)(Singleton<SwimTaskSystem>.GetInstance().GetSaveData().m_time - GameTimeSystem.GetInstance().GetTime());

        if (needTime < 0)
        {
            long day = GameTimeSystem.GetInstance().GetTime();
            int dayNow = (int)(day / 3600 / 24) + 1;
            day = dayNow * 24 * 3600;

            m_taskData.m_time = day;
            m_taskData.m_allTask = GetAGroupData();

            SaveData();
        }
    }

    //重置这个任务
    public void ResetMission(int index)
    {
        if (index < m_taskData.m_allTask.Count && index >= 0)
        {
            // Sets see_adv and puts the slot back to NoFinish so it can be done again.
            m_taskData.m_allTask[index].see_adv = true;
            m_taskData.m_allTask[index].type = SwimTaskType.NoFinish;

            SaveData();
        }
    }

    public List<swimtaskdata> GetAGroupData(bool first = false)
    {
        List<swimtaskdata> allTask = new List<swimtaskdata>();

        int max = 8;

        if (!first)
        {
            for (int i = 0; i < max; i++)
            {
                swimtaskdata data = new swimtaskdata();

                List<swimmingtask> oneGroup = new List<swimmingtask>();

                foreach (KeyValuePair<int, swimmingtask> iter in ReadXml.Instance.m_swimTask)
                {
                    if (iter.Value.dailytask_groupid == (i + 1))
                    {
                        oneGroup.Add(iter.Value);
                    }
                }

                // The next id in the same group is the previous id + 1, wrapped back by the
                // group's size when it leaves the table or the group. With group 2 holding 201 to
                // 203 and a previous id of 203, 204 is not in group 2, so the result is 204 - 3 =
                // 201. This relies on each group's ids being consecutive and on the saved list
                // having a slot for every index below max.
                data.m_id = m_taskData.m_allTask[i].m_id + 1;

                if (ReadXml.Instance.m_swimTask.ContainsKey(data.m_id) == false)
                {
                    data.m_id -= oneGroup.Count;
                }
                else if (ReadXml.Instance.m_swimTask[data.m_id].dailytask_groupid != (i + 1))
                {
                    data.m_id -= oneGroup.Count;
                }

                allTask.Add(data);
            }
        }
        else
        {
            for (int i = 0; i < max; i++)
            {
                swimtaskdata data = new swimtaskdata();

                List<swimmingtask> oneGroup = new List<swimmingtask>();

                foreach (KeyValuePair<int, swimmingtask> iter in ReadXml.Instance.m_swimTask)
                {
                    if (iter.Value.dailytask_groupid == (i + 1))
                    {
                        oneGroup.Add(iter.Value);
                    }
                }

                // Takes the group's first task in table order; an empty group adds no slot, so the
                // list can hold fewer than eight.
                if (oneGroup.Count != 0)
                {
                    data.m_id = oneGroup[0].dailytask_id;

                    allTask.Add(data);
                }
            }
        }

        return allTask;
    }
    #endregion
}
