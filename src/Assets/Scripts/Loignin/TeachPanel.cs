/*
 * SetTeachType drives one guide step. It unbinds the earlier handlers, stores the plot and
 * callbacks, picks the highlighted slot and the dialog box, then types out the plot text. Typing
 * runs through InvokeRepeating, one more character per tick. When the text is complete, it adds
 * the next arrow and only then binds the click: to the highlighted target when a targetCall
 * exists, otherwise to the whole panel. A click unbinds everything, runs targetCall, closes the
 * panel if CanClosePanel allowed it, and then runs nextCall, which may start the next step.
 */
using FairyGUI;
using Talvenor.Z_Jiaoxue;
using UnityEngine;

/// <summary>
/// 主界面、宝箱、水族箱的新手引导:显示引导文字,按ctrlIndex高亮要点的位置,点击后执行回调
/// </summary>
public class TeachPanel : BasePanelManager
{
    private UI_Jiaoxue_main m_teach;

    private UI_Jiaoxue_talk m_talk;

    private GObject m_target;

    private Game_teachPlot m_plot;

    private int m_textNum;

    private bool m_canClose;

    private SystemTools.VoidCallBack m_targetCall;

    private SystemTools.VoidCallBack m_nextCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "Jiaoxue_main"); }
    }

    protected override void ViewInit()
    {
        m_teach = (UI_Jiaoxue_main)m_mainView.ui;
    }

    /// <summary>
    /// 设置引导步骤:有targetCall时要点高亮处,否则点任意处;点击后执行targetCall再执行nextCall(绑定一次,用后取消)
    /// </summary>
    /// <param name="isFollow">false:一段引导的第一步 true:接着上一步</param>
    public void SetTeachType(Game_teachPlot plot, bool isFollow, SystemTools.VoidCallBack targetCall, SystemTools.VoidCallBack nextCall = null)
    {
        RemoveEvent();
        m_plot = plot;
        m_targetCall = targetCall;
        m_nextCall = nextCall;
        ShowTarget(plot.ctrlIndex);
        ShowTalk(plot.type);
        ShowText();
    }

    public void CanClosePanel(bool canClose)
    {
        m_canClose = canClose;
    }

    public void PlayFirstAni()
    {
        m_teach.m_first.Play();
    }

    public void PlayMission()
    {
        m_teach.m_mission.Play();
    }

    public void PlayFishOne()
    {
        m_teach.m_fishone.Play();
    }

    public void PlayFishTwo()
    {
        m_teach.m_fishtwo.Play();
    }

    public void PlayBoxTeach()
    {
        m_teach.m_boxteach.Play();
    }

    /// <summary>
    /// 高亮第ctrlIndex+1个位置(圆圈和手指),只在需要点目标时显示
    /// </summary>
    private void ShowTarget(int index)
    {
        m_teach.m_c1.selectedIndex = index;
        for (int i = 1; i <= 11; i++)
        {
            // Only slot index+1 is shown, and only when a targetCall exists. For example,
            // ctrlIndex 2 shows Jiaoxue_03 and Jiaoxue_shou3. Children are looked up by name, so
            // all 11 pairs must exist.
            bool show = m_targetCall != null && i == index + 1;
            m_teach.GetChild("Jiaoxue_" + i.ToString("00")).visible = show;
            m_teach.GetChild("Jiaoxue_shou" + i).visible = show;
        }
        // Stored even when hidden, so RemoveEvent can later unbind from it.
        m_target = m_teach.GetChild("Jiaoxue_" + (index + 1).ToString("00"));
    }

    /// <summary>
    /// 引导类型1~4(第一次游戏、任务、宝箱、水族箱)各用一个对话框
    /// </summary>
    private void ShowTalk(int type)
    {
        UI_Jiaoxue_talk[] talks = { m_teach.m_Jiaoxue_talk0, m_teach.m_Jiaoxue_talk2, m_teach.m_Jiaoxue_talk03, m_teach.m_Jiaoxue_talk04 };
        // The type is clamped into 1 to 4: 0 or below uses the first dialog, and 5 or above uses
        // the last.
        m_talk = talks[Mathf.Clamp(type - 1, 0, talks.Length - 1)];
        foreach (UI_Jiaoxue_talk talk in talks)
        {
            talk.visible = talk == m_talk;
        }
    }

    private void ShowText()
    {
        m_talk.m_con_next.RemoveChildren();
        m_textNum = 0;
        // No initial delay, then a tick every 0.01 s.
        InvokeRepeating("showText", 0, 0.01f);
    }

    private void showText()
    {
        // Runs Length+1 ticks that show prefixes from 0 to Length characters, then one more tick
        // ends the typing. Example: "Hi" shows "", "H" and "Hi", then adds the arrow and binds the
        // click.
        if (m_textNum <= m_plot.desc.Length)
        {
            m_talk.m_font_talk.text = m_plot.desc.Substring(0, m_textNum);
        }
        else
        {
            m_talk.m_con_next.AddChild(UI_con_next.CreateInstance());
            CancelInvoke("showText");
            // Clicks are accepted only after the full text has appeared.
            BindEvent();
        }
        m_textNum++;
    }

    private void BindEvent()
    {
        if (m_targetCall != null)
        {
            m_target.onClick.Add(OnTeachClick);
        }
        else
        {
            m_teach.onClick.Add(OnTeachClick);
        }
    }

    private void RemoveEvent()
    {
        // Stops any typing still running, so an old step's text cannot keep writing over the new
        // one.
        CancelInvoke("showText");
        if (m_target != null)
        {
            m_target.onClick.Remove(OnTeachClick);
        }
        m_teach.onClick.Remove(OnTeachClick);
    }

    private void OnTeachClick()
    {
        RemoveEvent();
        // The callbacks are copied and cleared first. A nextCall that calls SetTeachType can then
        // store new callbacks without this click wiping them.
        bool close = m_canClose;
        SystemTools.VoidCallBack targetCall = m_targetCall;
        SystemTools.VoidCallBack nextCall = m_nextCall;
        m_targetCall = null;
        m_nextCall = null;
        if (targetCall != null)
        {
            targetCall();
        }
        // The close comes between the two callbacks, so nextCall runs after OnClosePanel.
        if (close)
        {
            OnClosePanel();
        }
        if (nextCall != null)
        {
            nextCall();
        }
    }
}
