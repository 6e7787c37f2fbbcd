/// <summary>
/// A config row for one fish, keyed by aquatic_id; attack_type matches FishATKType values 0 to 3.
/// </summary>
public class aquatic_info : BaseConfDataClass
{
    public int aquatic_id;
    public string aquatic_name;
    public string aquatic_desc;
    public string aquatic_model;
    public int aquaria_id;
    public int aquatic_pieceid;
    public int attack_type;
    public float attack_time;
    public float capture_time;
    public float escape_time;
    public int lv_init;
    public int lv_max;
    //产出的道具id与数量, 用";"分隔
    public string output_item;
    /// <summary>
    /// This is split the same way, so the nth count goes with the nth item id.
    /// </summary>
    public string output_num;
}
