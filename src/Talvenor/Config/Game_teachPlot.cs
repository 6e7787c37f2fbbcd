/*
 * Config data record with integer id, type and ctrlIndex and a string desc.
 */
using UnityEngine;

public class Game_teachPlot : BaseConfDataClass
{

    public int id;

    public int type;

    public string desc;

    public int ctrlIndex;
}
