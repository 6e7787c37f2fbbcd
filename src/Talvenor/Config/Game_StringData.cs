/*
 * Config data record pairing a string id with a string cn text.
 */
using UnityEngine;

public class Game_StringData : BaseConfDataClass
{
    public string id;

    public string cn;

}
