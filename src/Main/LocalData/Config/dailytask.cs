/// <summary>
/// A config row for one daily task, keyed by dailytask_id and grouped by dailytask_groupid in table
/// order.
/// </summary>
public class dailytask : BaseConfDataClass
{
    public int dailytask_id;
    //每天的第几组任务(ReadXml.m_dailyTaskList 的键)
    public int dailytask_groupid;
    //TaskType 的值
    public int task_condition;
    public int task_parameter;
    public int task_need;
    //0 单局, 1 累计
    public int issum;
    public string task_info;
    public string task_show;
    public string taskicon_id;
}
