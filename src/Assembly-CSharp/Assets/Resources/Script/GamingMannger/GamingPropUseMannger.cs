using UnityEngine;

//正在生效的道具: 道具 id, 道具栏里的图标对象, 总时间和剩余时间
public class GamingPropUseMannger
{
    public int PropId;
    public GameObject propObj;
    public float usePopTotalTime;
    public float usePropRemainTime;
    public GamePropUseItem usePropData;
}
