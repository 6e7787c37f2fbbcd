/*
 * Plays a role model's animations through a ToolsRoleAction found among its children: idle,
 * greeting, win, a named action, and a special idle repeated on a timer. Clips that should return
 * to idle get an animation event at their end that calls PlayStayState. Repeating timers are
 * started with InvokeRepeating and cancelled by name or all at once. Role sounds play only when
 * SoundSwitch is on.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;

public class RoleAction : MonoBehaviour
{

    /// <summary>
    /// 控制人物动作
    /// </summary>
    protected ToolsRoleAction m_objAnimator;
    /// <summary>
    /// 人物动作的集合
    /// </summary>
    private List<string> m_allAction = new List<string>();

    /// <summary>
    /// Seconds between repeats of playSpecial.
    /// </summary>
    private float m_time = 15;
    public int m_roleId;
    private bool m_soundOpen;
    public bool SoundSwitch { get { return m_soundOpen; } set { m_soundOpen = value; } }

    private bool m_clickAnimation;
    public bool ClickEvent { get { return m_clickAnimation; } set { m_clickAnimation = value; } }

    private void Awake()
    {
        m_objAnimator = transform.GetComponentInChildren<ToolsRoleAction>();
        // The list is filled only when an animator exists. Every method checks m_objAnimator
        // first, so the indices are only read after the list is filled.
        if (m_objAnimator)
        {
            m_allAction.Add("Idle1");
            m_allAction.Add("Idle2");
            m_allAction.Add("Head");
            m_allAction.Add("Win");
            m_allAction.Add("Named");
            m_allAction.Add("faild");
            m_allAction.Add("walk");
        }
    }

    private ToolsRoleAction _rotio;

    public void SetMaxZ()
    {
        gameObject.transform.localPosition = new Vector3(0f, 0, 0);

    }

    public void SetZeroZ()
    {
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
   }

    public void PlayFaild()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Play("faild", false);
        }
    }


    public void PlayHappy()
    {
        if (m_objAnimator != null)
        {
            // Happy is not in m_allAction and is named directly.
            m_objAnimator.Play("Happy", false);
        }
    }

    public void PlayWalk()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Play(m_allAction[6],false);
        }
    }


    void Start()
    {
        if (m_objAnimator != null)
        {
            // Places a PlayStayState event at the end of the Idle2 clip, so every special idle
            // falls back to Idle1.
            AddEvent("PlayStayState");
        }
    }

    public void IdleState()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Play(m_allAction[0], false);
        }
    }

    public void PlayStay()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Stop();
            // Cancels every pending Invoke on this component, including the playSpecial and
            // PlayNameAction loops.
            this.CancelInvoke();
            m_objAnimator.Play(m_allAction[0], false);
        }
    }

    public void PlayPoolHi()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Stop();
            m_objAnimator.Play(m_allAction[2],false);
        }
    }

    public void PlayHi()
    {
        if (m_objAnimator != null)
        {
            if (m_soundOpen)
            {
                // The sound id comes from the role's RoleSystem entry, looked up by m_roleId.
                AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_hi);
            }

            Animation anim = gameObject.GetComponentInChildren<Animation>();

            m_objAnimator.Stop();
            m_objAnimator.Play(m_allAction[2], false);
            AnimationEvent evt = new AnimationEvent();
            // The event sits at the clip's last moment, so Head hands over to Idle1 when it ends.
            evt.time = anim.GetClip(m_allAction[2]).length;
            evt.functionName = "PlayStayState";

            anim.GetClip(m_allAction[2]).AddEvent(evt);
            // The first special starts 4 s after the greeting ends, then repeats every m_time
            // seconds. With a 2 s Head clip, specials play at 6 s, 21 s, 36 s and so on.
            InvokeRepeating("playSpecial", 4+anim.GetClip(m_allAction[2]).length, m_time);
        }
    }

    private void OnMouseDown()
    {
        // A tap only triggers when none of the named panels exists in the scene, ClickEvent is on,
        // and neither Idle2 nor Head is playing.
        if (GameObject.Find("FishUpPanel") == null && GameObject.Find("FishPropPanel") == null && GameObject.Find("PromptPanel") == null && GameObject.Find("ShopPanel") == null && GameObject.Find("Gift2Panel") == null 
            && m_objAnimator != null && m_clickAnimation
            && !m_objAnimator.IsPlaying(m_allAction[1]) 
            && !m_objAnimator.IsPlaying(m_allAction[2]))
        {
            MainPlaySpacial();
        }
    }

    public void MainPlaySpacial()
    {
        if (m_objAnimator != null)
        {
            // Cancelling first keeps a single playSpecial loop, and the restart plays the special
            // at once.
            this.CancelInvoke("playSpecial");
            InvokeRepeating("playSpecial", 0, m_time);
        }
    }

    public void PlayName()
    {
        if (m_objAnimator != null)
        {
            // PlayNameAction runs now and then every 8 s until cancelled, for example by PlayStay.
            InvokeRepeating("PlayNameAction", 0, 8);
        }
    }

    private void PlayNameAction()
    {
        // Skipped while Named is still playing, so an 8 s tick never restarts a clip that is still
        // running.
        if (m_objAnimator != null && !m_objAnimator.IsPlaying(m_allAction[4]))
        {
            if (m_soundOpen)
            {
                AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_special);
            }
            m_objAnimator.Play(m_allAction[4],false);
            Animation anim = gameObject.GetComponentInChildren<Animation>();
            AnimationEvent evt = new AnimationEvent();
            evt.time = anim.GetClip(m_allAction[4]).length;
            evt.functionName = "PlayStayState";
            anim.GetClip(m_allAction[4]).AddEvent(evt);
        }
    }

    public void LevelUpAction()
    {
        if (m_objAnimator != null)
        {
            // Stops the special loop so it cannot cut into Win. The loop restarts 4 s after Win
            // ends.
            CancelInvoke("playSpecial");
            if (m_soundOpen)
            {
                AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_win);
            }

            Animation anim = gameObject.GetComponentInChildren<Animation>();

            m_objAnimator.Stop();
            m_objAnimator.Play(m_allAction[3],false);
            AnimationEvent evt = new AnimationEvent();
            evt.time = anim.GetClip(m_allAction[3]).length;
            evt.functionName = "PlayStayState";

            anim.GetClip(m_allAction[3]).AddEvent(evt);
            InvokeRepeating("playSpecial", 4 + anim.GetClip(m_allAction[3]).length, m_time);
        }
    }

    protected void playSpecial()
    {
        // Skipped while Idle2 is already playing, so a tap or timer never restarts it midway.
        if (m_objAnimator != null && !m_objAnimator.IsPlaying(m_allAction[1]))
        {
            
            if (m_soundOpen)
            {
                AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_special);
            }
           m_objAnimator.Play(m_allAction[1],false);
          
           

        }
    }


    private void AddEvent(string funcname, float eventTime = 0)
    {
        if (m_objAnimator != null)
        {
            Animation anim = gameObject.GetComponentInChildren<Animation>();
            AnimationEvent evt = new AnimationEvent();
            // The event time is Idle2's length, and the event always goes on Idle2, whatever
            // funcname is passed.
            evt.time = anim.GetClip(m_allAction[1]).length;
            evt.functionName = funcname;

            anim.GetClip(m_allAction[1]).AddEvent(evt);
        }
    }

    private void PlayStayState()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Play(m_allAction[0],false);
        }
    }
}
