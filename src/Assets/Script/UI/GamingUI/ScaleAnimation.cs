/*
 * Get adds the component if needed and starts a pop-in. The scale jumps to half of the saved
 * scale, then Update lerps it back over 0.2 seconds and disables the component when done. The
 * original scale is captured only on the first Play, so calling Get again mid-animation never
 * saves a shrunken scale. Example: after 0.1 s the scale is 0.75 of the original.
 */
using UnityEngine;

//NGUI 弹出界面的缩放动画: 从小放大到原来的大小
public class ScaleAnimation : MonoBehaviour
{
    private const float DURATION = 0.2f;
    private const float START_SCALE = 0.5f;

    private Vector3 m_scale;
    private bool m_hasScale;
    private float m_time;

    public static ScaleAnimation Get(GameObject go)
    {
        ScaleAnimation ani = go.GetComponent<ScaleAnimation>();
        if (ani == null)
        {
            ani = go.AddComponent<ScaleAnimation>();
        }
        ani.Play();
        return ani;
    }

    private void Play()
    {
        if (!m_hasScale)
        {
            m_scale = transform.localScale;
            m_hasScale = true;
        }
        m_time = 0;
        transform.localScale = m_scale * START_SCALE;
        enabled = true;
    }

    void Update()
    {
        m_time += Time.deltaTime;
        transform.localScale = Vector3.Lerp(m_scale * START_SCALE, m_scale, m_time / DURATION);
        if (m_time >= DURATION)
        {
            enabled = false;
        }
    }

    //界面中途被关掉时恢复原来的大小
    void OnDisable()
    {
        if (m_hasScale)
        {
            transform.localScale = m_scale;
        }
    }
}
