/*
 * Config data record pairing an integer id with a string rewardlist.
 */
using UnityEngine;

public class Game_SevenReward : BaseConfDataClass
{

    public int id;

    public string rewardlist;

}
