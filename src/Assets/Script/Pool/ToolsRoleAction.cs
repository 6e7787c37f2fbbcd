/*
 * Plays named clips on the model's Animation, taken from the children or added to this object if
 * none exists. A looping request is stored in m_loopClip, and Update restarts that clip each time
 * it is no longer playing. The loop ends when Stop is called or a non-looping Play clears the
 * stored clip.
 */
using UnityEngine;

//角色模型的动作: 播放模型上 Animation 的动作
public class ToolsRoleAction : MonoBehaviour
{
    private Animation m_animation;
    //循环播放的动作
    private string m_loopClip;

    void Awake()
    {
        GetAnimation();
    }

    private Animation GetAnimation()
    {
        if (m_animation == null)
        {
            m_animation = GetComponentInChildren<Animation>();
            if (m_animation == null)
            {
                m_animation = gameObject.AddComponent<Animation>();
            }
        }
        return m_animation;
    }

    //loop 为 true 时一直循环, 直到播放别的动作或停止
    public void Play(string clip, bool loop)
    {
        m_loopClip = loop ? clip : null;
        GetAnimation().Play(clip);
    }

    public bool IsPlaying(string clip)
    {
        return GetAnimation().IsPlaying(clip);
    }

    public void Stop()
    {
        m_loopClip = null;
        GetAnimation().Stop();
    }

    void Update()
    {
        // Checked every frame, so a looped clip restarts at most one frame after it ends.
        if (m_loopClip != null && !GetAnimation().IsPlaying(m_loopClip))
        {
            GetAnimation().Play(m_loopClip);
        }
    }
}
