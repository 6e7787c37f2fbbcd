public class shop : BaseConfDataClass
{
    public int goods_id;
    public string goods_name;
    public string goods_info;
    public string goods_icon;
    //单个物品id与数量; 体力和宝箱是用";"分隔的列表
    public string goods_itemid;
    public string goods_num;
    public int goods_giftnum;
    public float goods_price;
    public float goods_primecost;
    public int resourcetype;
    //1钻石 2金币 3角色 4摩托艇 5宝箱 6碎片 7体力
    public int shop_type;
    //2 不显示
    public int goods_state;
    public string once_key;
    public string cdrp;
    public string bdjfd;
}
