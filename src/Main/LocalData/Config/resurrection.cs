//复活价格, 键是第几次复活
public class resurrection : BaseConfDataClass
{
    /// <summary>
    /// ReadXml keys rows by this value, so a duplicate count keeps the last row.
    /// </summary>
    public int revive_count;
    public int resurrection_price;
}
