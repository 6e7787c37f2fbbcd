/// <summary>
/// A config row for one aquarium level; ReadXml keeps these in a flat list.
/// </summary>
public class aquariums_level : BaseConfDataClass
{
    public int aquaria_id;
    public int aquaria_level;
    public int levelup_res;
    public int res_count;
    public int point_times;
}
