/*
 * Runs a callback once after a delay. TimeTool persists across scene loads and spawns a child
 * "tool" object whose StartATool uses Invoke to wait the given seconds, calls the callback, then
 * destroys its own object.
 */
using System;
using UnityEngine;

public class StartATool : MonoBehaviour
{
    private SystemTools.VoidCallBack m_call;

    private float m_time;

    private float m_allTime;

    private bool m_isStart;

    public StartATool()
    {
    }

    public void SetToolInfo(SystemTools.VoidCallBack call, float time)
    {
        // Uses += so a second SetToolInfo call on the same component would chain callbacks;
        // TimeTool calls it once per new object.
        this.m_call += call;
        this.m_time = time;
        this.m_isStart = true;
        base.Invoke("StartTime", this.m_time);
    }

    private void StartTime()
    {
        if (this.m_call != null)
        {
            this.m_call();
        }
        UnityEngine.Object.DestroyObject(base.gameObject);
    }
}

public class TimeTool : MonoBehaviour
{
    public TimeTool()
    {
    }

    private void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
    }

    public void CreateATool(float time, SystemTools.VoidCallBack call)
    {
        GameObject gameObject = new GameObject("tool");
        gameObject.transform.parent = base.transform;
        gameObject.AddComponent<StartATool>().SetToolInfo(call, time);
    }
}
