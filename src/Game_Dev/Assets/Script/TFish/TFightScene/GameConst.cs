/*
 * Builds paths for level data under StreamingAssets and for level prefabs under Resources.
 */
using UnityEngine;

public static class GameConst
{
    //关卡数据(.lmd)在 StreamingAssets 下的目录
    public const string LEVEL_DATA_FOLDER = "LevelData";
    //关卡对象预制体在 Resources 下的目录
    public const string LEVEL_PREF_FOLDER = "modelPref";

    //关卡数据文件的地址(给 WWW 读取)
    public static string GetAndriodLevelDataFilePath(string fileName)
    {
        string path = Application.streamingAssetsPath + "/" + LEVEL_DATA_FOLDER + "/" + fileName;
        if (path.Contains("://"))
        {
            return path;
        }
        return "file://" + path;
    }

    //关卡对象预制体的目录: Resources.Load 用的路径, absolute 为 true 时返回磁盘上的目录
    public static string GetLevelPrefFilePath(string itemType, bool absolute = false)
    {
        string path = LEVEL_PREF_FOLDER + "/" + itemType;
        if (absolute)
        {
            // The absolute form puts the same relative path under dataPath/Resources on disk.
            return Application.dataPath + "/Resources/" + path;
        }
        return path;
    }
}
