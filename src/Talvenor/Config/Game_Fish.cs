/*
 * Config data record mixing integer ids and types, two string level names and a float aquatic_num.
 */
using UnityEngine;

public class Game_Fish : BaseConfDataClass
{

    public int part_id;

    public int phase_id ;

    public int point_num1;

    public int scene_id;

    public int aquatic_id;

    public string level_name;

    public float aquatic_num;

    public string level_name1;

    public int level_type;

    public int level_randomtype;

}
