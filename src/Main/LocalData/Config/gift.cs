/// <summary>
/// A config row for one gift pack, keyed by goods_id in ReadXml.
/// </summary>
public class gift : BaseConfDataClass
{
    public int goods_id;
    public string goods_name;
    public string goods_info;
    public string goods_icon;
    //物品id(角色、摩托艇或道具)与数量, 用";"分隔
    public string goods_itemid;
    /// <summary>
    /// The counts pair by position with goods_itemid.
    /// </summary>
    public string goods_num;
    public float goods_price;
    public float goods_primecost;
    public int resourcetype;
    //只能买一次的礼包用它作 PlayerPrefs 的键, "-1" 可重复购买
    public string once_key;
    public string cdrp;
    public string bdjfd;
    //上架与下架的星期, 用";"分隔
    public string goods_startime;
    public string goods_endtime;
}
