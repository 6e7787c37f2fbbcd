/*
 * Config data record whose four fields, scene_id included, are all strings.
 */
using UnityEngine;

public class Game_LevelScene : BaseConfDataClass
{

    public string scene_id;

    public string scene_name;

    public string scene_map;

    public string sceneitem_model;

}
