/*
 * Records saved as JSON for the daily tasks: GameTaskData holds today's group, its task entries
 * and the claimed groups; GameTaskItemData holds one task's ID, done flag and progress.
 */
using System.Collections.Generic;

/// <summary>
/// 每日任务数据(存于 GamePrefs.playertaskdata)
/// </summary>
public class GameTaskData
{
    public List<GameTaskItemData> taskList = new List<GameTaskItemData>();
    //今日第几组任务(从1开始)
    public int currentTaskGround = 1;
    //今日已领奖的组
    public List<int> OverGroundList = new List<int>();
    //记录的日期(DateTime.Ticks)
    public long logTime = -1;
}

public class GameTaskItemData
{
    public int taskId;
    public bool IsGoOver;
    //任务进度
    public float usinglongTime;
    public int usingTime;
}
