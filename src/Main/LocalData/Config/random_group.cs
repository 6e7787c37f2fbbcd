public class random_group : BaseConfDataClass
{
    public int id;
    //1免费 2任务 3钻石 4广告 5任务宝箱
    public int box_type;
    public int box_equipNum;
    //random_item.roulette_group_id
    public int random_item_id;
}
