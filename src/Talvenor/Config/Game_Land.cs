/*
 * Config data record; landday and desc are strings while the id, box and repair fields are
 * integers.
 */
using UnityEngine;

public class Game_Land : BaseConfDataClass
{

    public int landid;

    public string landday;

    public string desc;

    public int landboxid;

    public int landboxnum;

    public int RepairId;

    public int RepairNum;

}
