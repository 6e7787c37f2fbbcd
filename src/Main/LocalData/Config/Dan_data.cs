/*
 * Config data record with six integer fields and one string field, up_time.
 */
using UnityEngine;

public class Dan_data : BaseConfDataClass {

    public int id;

    public int dan;

    public int dream_dis;

    public int sorce_time;

    public int top_score;

    public string up_time;

    public int item_weight;

}
