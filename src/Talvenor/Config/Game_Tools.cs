/*
 * Config data record: integer id, type and valid time, float tools_parameter, and string name,
 * info and icon.
 */
using UnityEngine;

public class Game_Tools : BaseConfDataClass
{

    public int tools_id;

    public string tools_name;

    public string tools_info;

    public string tools_icon;

    public int tools_type;

    public float tools_parameter;

    public int tools_validtime;

}
