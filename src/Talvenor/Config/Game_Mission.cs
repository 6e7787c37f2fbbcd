/*
 * Config data record with integer part, phase, point range and scene fields, a float point_num and
 * a string level_name.
 */
using UnityEngine;

public class Game_Mission : BaseConfDataClass
{

    public int part_id;

    public int phase_id;

    public int point_max;

    public int point_min;

    public float point_num;

    public string level_name;

    public int scene_id;

}
