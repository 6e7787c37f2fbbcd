/*
 * Static helpers shared across the game: Newtonsoft JSON conversion, daily task state kept in
 * PlayerPrefs, local activity data, scene loading and a short pop-in animation for UI. Every daily
 * task function goes through getTaskData, which reads the saved record again on each call and
 * swaps it for a fresh group-1 record when the stored day is not today. setTaskGround is the one
 * place that builds a group's task list, and it also saves the record. Claiming a reward records
 * the group, then either moves to the next configured group or just saves when there is none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public class Tools
{
    //活动礼包里可能出现的服装ID
    private static List<int> m_packRoleList = new List<int>();

    public static string ObjectToJson(object obj)
    {
        return JsonConvert.SerializeObject(obj);
    }

    //存档的类有的没有无参构造(FishData, BoxData...): Newtonsoft 用它唯一的带参构造, 再按名字填字段
    public static T JsonToObject<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json);
    }

    public static GameObject AddGameEffect(string effectName, Transform parent)
    {
        // Loads from Resources/modelPref/effect/<name>; if the loaded asset is not a GameObject,
        // the 'as' cast gives null.
        return UnityEngine.Object.Instantiate(Resources.Load("modelPref/effect/" + effectName), parent) as GameObject;
    }

    /// <summary>
    /// 记录的时间(DateTime.Ticks)是否为今天
    /// </summary>
    public static bool IsCurrentDay(long ticks)
    {
        // Rejects zero, negative and out-of-range tick counts before building a DateTime, whose
        // constructor would throw on them; this also covers the -1 that GameTaskData.logTime
        // starts with.
        if (ticks <= 0 || ticks > DateTime.MaxValue.Ticks)
        {
            return false;
        }
        // Compares local calendar dates, so a record made at 23:59 stops counting at midnight.
        return new DateTime(ticks).Date == DateTime.Now.Date;
    }

    /// <summary>
    /// 服务器时间(秒), 没有游戏服务器: -1 为离线
    /// </summary>
    public static long GetNetSecondTime()
    {
        return -1;
    }

    public static void LoadScene(string sceneName, float jindu = 0f)
    {
        GameChangeScene.LoadLevel(sceneName, jindu);
    }

    /// <summary>
    /// 进入关卡
    /// </summary>
    public static void roleGoinLevel(GameModelType modelType, string levelId, bool isLevelTask = false, int levelTaskType = 0)
    {
        // Global is filled in before the scene load, so the values are already set when
        // TFightScene loads.
        Global.Instance.currentGameModelType = modelType;
        Global.Instance.currentAdventureId = levelId;
        Global.Instance.getIsLevelTaskModel = isLevelTask;
        Global.Instance.getLevelTaskType = levelTaskType;
        LoadScene("TFightScene");
    }

    #region 每日任务
    /// <summary>
    /// 今日任务数据, 隔天从第1组重新开始
    /// </summary>
    public static GameTaskData getTaskData()
    {
        GameTaskData _data = null;
        if (PlayerPrefs.HasKey(GamePrefs.playertaskdata))
        {
            _data = JsonToObject<GameTaskData>(GamePrefs.getPrefString(GamePrefs.playertaskdata));
        }
        // A missing key, a record that parsed to null, or a record from another day all restart at
        // group 1 with the current ticks; setTaskGround saves that reset.
        if (_data == null || !IsCurrentDay(_data.logTime))
        {
            _data = new GameTaskData();
            _data.logTime = DateTime.Now.Ticks;
            setTaskGround(_data, 1);
        }
        return _data;
    }

    private static void setTaskGround(GameTaskData _data, int ground)
    {
        _data.currentTaskGround = ground;
        _data.taskList = new List<GameTaskItemData>();
        // A group with no configured tasks ends up with an empty list, which
        // IsOverCurrentGroundTask treats as not finished.
        if (ReadXml.Instance.m_dailyTaskList.ContainsKey(ground))
        {
            List<dailytask> _list = ReadXml.Instance.m_dailyTaskList[ground];
            for (int i = 0; i < _list.Count; i++)
            {
                GameTaskItemData _item = new GameTaskItemData();
                _item.taskId = _list[i].dailytask_id;
                _data.taskList.Add(_item);
            }
        }
        GamePrefs.setPrefData(GamePrefs.playertaskdata, ObjectToJson(_data));
    }

    //当前组任务是否全部完成
    public static bool IsOverCurrentGroundTask()
    {
        // Reads the saved record anew, so a day change resets the group before the check.
        GameTaskData _data = getTaskData();
        if (_data.taskList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < _data.taskList.Count; i++)
        {
            if (!_data.taskList[i].IsGoOver)
            {
                return false;
            }
        }
        return true;
    }

    //今日所有组是否都已领奖
    public static bool IsOverAllGraoundTask()
    {
        // Compares claimed groups with configured groups, e.g. 3 groups configured and 3 claimed
        // gives true.
        return getTaskData().OverGroundList.Count >= ReadXml.Instance.m_dailyTaskList.Count;
    }

    //当前组领奖(奖励由 TaskSystem 发放), 然后进入下一组
    public static void getCurrentGroundTaskReward()
    {
        GameTaskData _data = getTaskData();
        // Stops unless every task of the current group is done and the group is unclaimed; the
        // Contains check blocks a second claim of the last group, which stays current after it is
        // claimed.
        if (!IsOverCurrentGroundTask() || _data.OverGroundList.Contains(_data.currentTaskGround))
        {
            return;
        }
        _data.OverGroundList.Add(_data.currentTaskGround);
        // For example, claiming group 2 of 3 loads group 3 with a fresh list, and setTaskGround
        // saves it; after the last group, only the claim list changes and is saved.
        if (ReadXml.Instance.m_dailyTaskList.ContainsKey(_data.currentTaskGround + 1))
        {
            setTaskGround(_data, _data.currentTaskGround + 1);
        }
        else
        {
            GamePrefs.setPrefData(GamePrefs.playertaskdata, ObjectToJson(_data));
        }
    }
    #endregion

    //玩家本地活动数据
    public static logAcivityData getLogAcivity()
    {
        // Unlike getTaskData there is no date check, and the fresh default built here is not
        // saved.
        logAcivityData _acivitydata;
        if (PlayerPrefs.HasKey(GamePrefs.playeracivitydata))
        {
            _acivitydata = Tools.JsonToObject<logAcivityData>(PlayerPrefs.GetString(GamePrefs.playeracivitydata));
        }
        else
        {
            _acivitydata = new logAcivityData();
            _acivitydata.logsvenrewarddata = new logSevenRewardData();
            _acivitydata.logsvenrewarddata.ResetlogSevenRewardData();
            _acivitydata.logsignrewarddata = new logSignRewardData();
            _acivitydata.logsignrewarddata.ResetlogSignRewardData();
            _acivitydata.logfristpaydata = new logFristPayData();
            _acivitydata.logtaskpackdata = new logTaskPackData();
            _acivitydata.logpackrewarddata = new logPackRewardData();
        }
        return _acivitydata;
    }

    public static void setPackRoleList(int roleId)
    {
        if (!m_packRoleList.Contains(roleId))
        {
            m_packRoleList.Add(roleId);
        }
    }

    public static string getGameString(string key)
    {
        if (ReadXml.Instance.m_gameString.ContainsKey(key))
        {
            return ReadXml.Instance.m_gameString[key].cn;
        }
        return key;
    }

    /// <summary>
    /// 数字拆成各位(高位在前)
    /// </summary>
    public static List<int> getListNum(int num)
    {
        List<int> _list = new List<int>();
        // The sign is dropped, and the do-while yields one digit for zero: -305 gives [3,0,5], and
        // 0 gives [0].
        num = Mathf.Abs(num);
        do
        {
            _list.Insert(0, num % 10);
            num /= 10;
        } while (num > 0);
        return _list;
    }

    //弹出界面
    public static void setUIShow(GameObject ui)
    {
        // The coroutine runs on Global's MonoBehaviour, so Global.Instance must be alive for the
        // animation to play.
        Global.Instance.StartCoroutine(ToolsUIShow(ui));
    }

    public static IEnumerator ToolsUIShow(GameObject ui)
    {
        ui.SetActive(true);
        float _time = 0f;
        // Scales from 0.5 to 1 over 0.2 seconds of frame time, e.g. 0.75 at 0.1 seconds; the last
        // step can stop short of 1, so the scale is snapped to one afterwards.
        while (_time < 0.2f)
        {
            ui.transform.localScale = Vector3.one * Mathf.Lerp(0.5f, 1f, _time / 0.2f);
            _time += Time.deltaTime;
            yield return null;
        }
        ui.transform.localScale = Vector3.one;
    }
}
