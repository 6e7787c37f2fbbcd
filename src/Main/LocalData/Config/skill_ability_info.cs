/// <summary>
/// A config row naming one skill ability and its icon, keyed by ability_id.
/// </summary>
public class skill_ability_info : BaseConfDataClass
{
    public int ability_id;
    public string ability_name;
    public string skill_icon;
}
