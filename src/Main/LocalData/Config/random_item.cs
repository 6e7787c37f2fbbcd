/// <summary>
/// A config row for one weighted item entry in a roulette group.
/// </summary>
public class random_item : BaseConfDataClass
{
    public int id;
    public int roulette_group_id;
    public int item_id;
    public int item_count;
    public int item_weight;
}
