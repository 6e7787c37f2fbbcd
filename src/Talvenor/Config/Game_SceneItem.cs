/*
 * Config data record for a scene item: integer id, scene, damage, speed, side-impact and function
 * fields, with string name, info and model.
 */
using UnityEngine;

public class Game_SceneItem : BaseConfDataClass
{

    public int sceneitem_id;

    public string sceneitem_name;

    public string sceneitem_info;

    public string sceneitem_model;

    public int scene_id;

    public int sceneitem_damage;

    public int sceneitem_speed;

    public int sideimpact_point;

    public int function_type;

    public int sideimpact_gold;

}
