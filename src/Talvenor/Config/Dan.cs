/*
 * Config data record: integer id and need_Stars, plus string desc, icon_name, propId and
 * propCount.
 */
using UnityEngine;

public class Dan : BaseConfDataClass
{

    public int id;

    public string desc;

    public int need_Stars;

    public string icon_name;

    public string propId;

    public string propCount;

}
