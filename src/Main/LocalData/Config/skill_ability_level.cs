/// <summary>
/// A config row for one ability level, indexed by ability and then level in ReadXml.
/// </summary>
public class skill_ability_level : BaseConfDataClass
{
    public int ability_id;
    public int ability_level;
    //升级用的碎片id与数量
    public int levelup_res;
    public int res_count;
    //技能时长或加成
    public float ability_parameter;
}
