/*
 * Config data record with an integer tools_id and string name, info and icon fields.
 */
using UnityEngine;

public class Game_Collection : BaseConfDataClass
{

    public int tools_id;

    public string tools_name;

    public string tools_info;

    public string tools_icon;
}
