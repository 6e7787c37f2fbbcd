/*
 * Config data record: string id, description, fish and type lists, integer scene and islevelteach,
 * and a float level_speed.
 */
using UnityEngine;

public class Game_SwimmingLevel : BaseConfDataClass {

    public string level_id;

    public string level_des;

    public int level_scene;

    public float level_speed;

    public string fishlist;

    public string leveltypelist;

    public int islevelteach;

}
