/*
 * Holds the PlayerPrefs key names under which the game's saved data is stored. It also wraps
 * PlayerPrefs so callers can write a string or an int, or read a string, under a key. The
 * constants and the methods are independent: the methods accept any string as a key, not only
 * these names.
 */
using UnityEngine;

/// <summary>
/// 本地存档的键(PlayerPrefs)
/// </summary>
public class GamePrefs
{
    public const string roledata = "roledata";
    public const string motordata = "motordata";
    public const string itemdata = "itemdata";
    public const string mapdata = "mapdata";
    public const string leveldata = "leveldata";
    public const string fishdata = "fishdata";
    public const string fishtimedata = "fishtimedata";
    public const string fishboxdata = "fishboxdata";
    public const string poolData = "poolData";
    public const string playinfo = "playinfo";
    public const string setdata = "setdata";
    public const string matchData = "matchData";
    public const string danData = "danData";
    public const string rechargeprop = "rechargeprop";
    public const string randomgift = "randomgift";
    public const string swimTaskData = "swimTaskData";
    public const string sevendayprop = "sevendayprop";
    public const string sevenstarttime = "sevenstarttime";
    public const string taskprop = "taskprop";
    public const string teachdata = "teachdata";
    public const string vipData = "vipData";
    public const string boxdata = "boxdata";
    public const string playerTeachData = "playerTeachData";
    public const string playertaskdata = "playertaskdata";
    public const string playeracivitydata = "playeracivitydata";
    public const string logPlayerPayOut = "logPlayerPayOut";
    public const string IsPlayerBuyTalvenorPack1 = "IsPlayerBuyTalvenorPack1";
    public const string IsPlayerBuyTalvenorPack2 = "IsPlayerBuyTalvenorPack2";

    /// <summary>
    /// The int overload goes to SetInt, and getPrefString reads only through GetString, so this
    /// class has no reader for values written as ints. No PlayerPrefs.Save call is made, so writes
    /// reach disk when Unity saves on quit.
    /// </summary>
    public static void setPrefData(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static void setPrefData(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// A key that was never set gives an empty string, which is PlayerPrefs.GetString's default.
    /// </summary>
    public static string getPrefString(string key)
    {
        return PlayerPrefs.GetString(key);
    }
}
