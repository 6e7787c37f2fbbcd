/*
 * Holds a loaded level: its header, its level bytes, and the instances spawned from it, keyed by
 * string, each mapping object ids in the level to spawned GameObjects.
 */
using System.Collections.Generic;
using UnityEngine;

//关卡文件头
public class MSLevelOptionDataModel
{
    public float version;
    public string levelName;
    public int mapWidth;
    public int mapHeight;
}

//已读取的关卡: 文件头, 解压后的数据, 生成的关卡对象
public class GamingLevelData
{
    public MSLevelOptionDataModel od;
    public byte[] levelGzipData;
    public Dictionary<string, GamingNewLevel> dataList = new Dictionary<string, GamingNewLevel>();
}

//生成的一份关卡对象
public class GamingNewLevel
{
    public int index;
    public bool IsUsing;
    public GameObject Obj;
    public string levelId;
    //关卡里第几个对象 -> 生成的对象
    public Dictionary<int, GameObject> goList = new Dictionary<int, GameObject>();
}
