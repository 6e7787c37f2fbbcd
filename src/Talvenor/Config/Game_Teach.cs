/*
 * Config data record with an integer teache_id and four string fields.
 */
using UnityEngine;

public class Game_Teach : BaseConfDataClass
{

    public int teache_id;

    public string teache_name;

    public string teache_pref;

    public string teache_info;

    public string teache_icon;

}
