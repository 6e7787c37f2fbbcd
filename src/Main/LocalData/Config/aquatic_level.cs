/// <summary>
/// A config row for one fish level; ReadXml keeps these in a flat, unkeyed list.
/// </summary>
public class aquatic_level : BaseConfDataClass
{
    public int aquatic_id;
    public int aquatic_lv;
    public int levelup_res;
    public int res_count;
    public int levelup_items;
    public int items_count;
    //产出间隔(小时)
    public float output_count;
    public int depot_max;
}
