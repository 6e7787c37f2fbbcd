/// <summary>
/// A config row for one swimming task; ReadXml keys it by dailytask_id and does not group it by
/// dailytask_groupid.
/// </summary>
public class swimmingtask : BaseConfDataClass
{
    public int dailytask_id;
    public int dailytask_groupid;
    //鱼的id, -1 不是抓鱼任务
    public int isFishMission;
    public string task_info;
    public string taskgeting_info;
    //奖励碎片id与数量, 用","分隔
    public string task_need;
    public string taskgeting_id;
    public string taskicon_id;
    public string task_level;
    public int missionType;
}
