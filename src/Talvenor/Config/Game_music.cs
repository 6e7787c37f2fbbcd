/*
 * Config data record for a music entry: integer id and loop, plus string name, description and
 * resource name.
 */
using UnityEngine;

public class Game_music : BaseConfDataClass
{

    public int musicId;

    public string musicName;

    public string musicDes;

    public string musicResName;

    public int musicLoop;
}
