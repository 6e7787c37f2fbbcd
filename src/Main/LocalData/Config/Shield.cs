/// <summary>
/// A config row that pairs an id with a text, keyed by id in ReadXml.
/// </summary>
public class Shield : BaseConfDataClass
{
    public int id;
    public string text;
}
