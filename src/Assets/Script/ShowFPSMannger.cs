/*
 * Shows a frame rate on an NGUI label, counting frames and refreshing the text once per
 * f_UpdateInterval seconds of real time, so pausing time scale does not affect it.
 */
using UnityEngine;
public class ShowFPSMannger : MonoBehaviour
{
    public UILabel label;

    public float f_UpdateInterval = 0.5F;//刷新频率
    float f_LastInterval;//上次刷新时间
    int i_Frames = 0;//刷新帧频
    float f_Fps;//当前FPS
    void Start()
    {
        f_LastInterval = Time.realtimeSinceStartup;
        i_Frames = 0;
    }
    void Update()
    {
        ++i_Frames;
        // 如果超过刷新间隔时间
        if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
        {
            // 计算FPS
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
            // Counting restarts for each window; for example, 31 frames over 0.52 seconds shows
            // "FPS:59.62".
            i_Frames = 0;
            // 设置刷新时间
            f_LastInterval = Time.realtimeSinceStartup;
            // 把FPS显示到TEXT上
            label.text = "FPS:" + f_Fps.ToString("f2");
        }
    }
}
