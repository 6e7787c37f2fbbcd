/*
 * Exposes a level header's version, name and map size on a GameObject.
 */
using UnityEngine;

//关卡根对象上的关卡信息
public class LevelOption : MonoBehaviour
{
    public float version;
    public string levelName;
    public int mapWidth;
    public int mapHeight;
}
