/// <summary>
/// A config row for one playable role, keyed by role_id, with three skill ids plus unlock cost,
/// sound and effect values.
/// </summary>
public class role : BaseConfDataClass
{
    public int role_id;
    public string role_name;
    public string role_desc;
    public string role_model;
    //特殊技能代码, 用","分隔, "-1" 没有
    public string role_skill;
    public string skill_desc;
    public string skill_icon;
    /// <summary>
    /// The three skill ids pair by number with skill1_first and skill1_max through skill3_first and
    /// skill3_max.
    /// </summary>
    public int role_skill1;
    public int role_skill2;
    public int role_skill3;
    public int skill1_first;
    public int skill2_first;
    public int skill3_first;
    public int skill1_max;
    public int skill2_max;
    public int skill3_max;
    public int skill_double1;
    public int skill_double2;
    //RoleSkillType 的值, -1 没有
    public int role_gameskill;
    public int skill_revive;
    public float skill_add;
    //101钻石 102金币, -1 免费, -2 签到 -3 充值 -4 建造
    public int unlock_res;
    public int unlock_count;
    public int can_show;
    public int dead_sound;
    public int effect_hi;
    public int effect_special;
    public int effect_win;
}
