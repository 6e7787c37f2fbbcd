/// <summary>
/// A config row for one aquarium, keyed by aquaria_id in ReadXml.
/// </summary>
public class aquariums_info : BaseConfDataClass
{
    public int aquaria_id;
    public string aquaria_name;
    public int aquaria_sceneid;
    public int aquaria_front;
    public int aquaria_back;
    public int lv_init;
    public int lv_max;
}
