/// <summary>
/// A config row holding one name part and its type.
/// </summary>
public class nametable : BaseConfDataClass
{
    //0 姓, 其他为名
    public int s_type;
    public string s_name;
}
