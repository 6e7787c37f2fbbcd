/*
 * Config data record; level_id, fishlist and leveltypelist are strings, level_speed a float, scene
 * and challenge group integers.
 */
using UnityEngine;

public class Game_PassLevel : BaseConfDataClass
{

    public string level_id;

    public string level_des;

    public int level_scene;

    public float level_speed;

    public int challengetask_groupid;

    public string fishlist;

    public string leveltypelist;
}
