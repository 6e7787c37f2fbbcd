/// <summary>
/// A config row for one challenge task; ReadXml keys it by challengetask_id and also groups rows by
/// challengetask_groupid in table order.
/// </summary>
public class challengetask : BaseConfDataClass
{
    public int challengetask_id;
    //Game_PassLevel.challengetask_groupid (ReadXml.m_challengetask1 的键)
    public int challengetask_groupid;
    public string challengetask_levelid;
    public int task_condition;
    public int task_itemid;
    public int task_need;
    public int issum;
    public string task_info;
    public string taskicon_id;
    public int item_id;
    public int taskitem_num;
}
