/// <summary>
/// A config row for one motorboat, keyed by motorboat_id in ReadXml.
/// </summary>
public class motorboat : BaseConfDataClass
{
    public int motorboat_id;
    public string motorboat_name;
    public string motor_desc;
    public string motorboat_model;
    public string motor_skill;
    /// <summary>
    /// The three ability ids pair by number with ability1_first and ability1_max through
    /// ability3_first and ability3_max.
    /// </summary>
    public int motorboat_ability1;
    public int motorboat_ability2;
    public int motorboat_ability3;
    public int ability1_first;
    public int ability2_first;
    public int ability3_first;
    public int ability1_max;
    public int ability2_max;
    public int ability3_max;
    public int skill_double1;
    public int skill_double2;
    //101钻石 102金币, -1 免费
    public int unlock_res;
    public int unlock_count;
    public int can_show;
    public int water_type;
    public int motor_sound;
}
