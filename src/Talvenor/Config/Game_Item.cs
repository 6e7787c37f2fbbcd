/*
 * Config data record for an item: id, quality, function type and ceiling as integers, with name,
 * info, icon, parameter and num as strings.
 */
using UnityEngine;

public class Game_Item : BaseConfDataClass
{

    public int item_id;

    public string item_name;

    public string item_info;

    public string item_icon;

    public int item_quality;

    public int function_type;

    public string item_parameter;

    public string item_num;

    public int item_ceiling;

}
