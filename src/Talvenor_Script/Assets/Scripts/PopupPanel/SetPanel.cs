/*
 * Settings dialog for music, sound effects, draw quality and a two-option move setting, with help
 * and exit buttons. ViewInit first copies the stored values from SetSystem onto the toggle
 * controllers, then binds the buttons once the opening transition completes. Each toggle uses
 * controller page 0 for the on or chosen state and page 1 for the other, and paired buttons are
 * always set to opposite pages. Clicks write the new value back to SetSystem, and the music and
 * quality changes also take effect at once.
 */
using Talvenor.Prompt;
using UnityEngine;
public class SetPanel : BasePanelManager
{

    UI_Set m_set;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Prompt","Prompt","Set");
        }
    }

    protected override void ViewInit()
    {
        m_set = (UI_Set)m_mainView.ui;
        SetMusicState(SetSystem.GetInstance().Music);
        SetEffectState(SetSystem.GetInstance().Effect);
        SetDraw(SetSystem.GetInstance().Draw);
        SetMove(SetSystem.GetInstance().Move);
        m_set.m_Set_1.m_OpenPanel.Play(BindEvent);
    }

    void BindEvent()
    {
        m_set.m_Set_1.m_Set_04.onClick.Add(OnCloseClick);
        m_set.m_Set_1.m_Set_12.onClick.Add(OnMusicClick);
        m_set.m_Set_1.m_Set_10.onClick.Add(OnEffectClick);
        m_set.m_Set_1.m_help.onClick.Add(OnHelpClick);
        m_set.m_Set_1.m_exit.onClick.Add(OnExitClick);
        m_set.m_Set_1.m_Set_13.onClick.Add(OnHighClick);
        m_set.m_Set_1.m_Set_11.onClick.Add(OnLowClick);
        m_set.m_Set_1.m_Set_14.onClick.Add(OnOneMoveClick);
        m_set.m_Set_1.m_Set_15.onClick.Add(OnTwoMoveClick);
        // Two buttons, m_Set_04 and this one, both close the dialog.
        m_set.m_Set_1.m_Open_08.onClick.Add(OnCloseClick);
    }

    void OnOneMoveClick()
    {
        SetMove(true);
    }

    void OnTwoMoveClick()
    {
        SetMove(false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Only a panel whose m_zorder matches the order reported by GameUIPanelController
            // reacts to Escape.
            if (m_zorder == GameUIPanelController.Instance.GetOrder())
            {
                OnCloseClick();
            }
        }
    }

    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        m_set.m_Set_1.m_ClosePanel.Play(ClosePanel);
    }

    void ClosePanel()
    {
        OnClosePanel();
    }

    void OnHelpClick()
    {
        AudioManager.Instance.Play(137);
        CreatePanel<HelpPanel>("HelpPanel");
    }

    void OnMusicClick()
    {
        AudioManager.Instance.Play(137);
        // The controller page holds the current state. On page 0 (music on), a click moves to page
        // 1, turns music off in SetSystem and stops the background track. On page 1 it does the
        // reverse.
        int type = m_set.m_Set_1.m_Set_12.m_c1.selectedIndex;
        if (type == 0)
        {
            m_set.m_Set_1.m_Set_12.m_c1.selectedIndex = 1;
            SetSystem.GetInstance().Music = false;
            AudioManager.Instance.StopBG();
        }
        else
        {
            m_set.m_Set_1.m_Set_12.m_c1.selectedIndex = 0;
            SetSystem.GetInstance().Music = true;
            AudioManager.Instance.ContinueBG();
        }
    }

    void OnEffectClick()
    {
        AudioManager.Instance.Play(137);
        int type = m_set.m_Set_1.m_Set_10.m_c1.selectedIndex;
        if (type == 0)
        {
            m_set.m_Set_1.m_Set_10.m_c1.selectedIndex = 1;
            SetSystem.GetInstance().Effect = false;
        }
        else
        {
            m_set.m_Set_1.m_Set_10.m_c1.selectedIndex = 0;
            SetSystem.GetInstance().Effect = true;
        }
    }

    //退出游戏
    void OnExitClick()
    {
        AudioManager.Instance.Play(141);
        SDKMannger.exitGame();
    }
    /// <summary>
    /// Sets the two quality buttons as an opposite pair and applies the quality through Global, but
    /// does not write SetSystem.Draw. OnHighClick and OnLowClick write that value, while ViewInit
    /// only reapplies the stored one.
    /// </summary>
    void SetDraw(bool clear)
    {
        if (clear)
        {
            m_set.m_Set_1.m_Set_13.m_c1.selectedIndex = 0;
            m_set.m_Set_1.m_Set_11.m_c1.selectedIndex = 1;
            Global.Instance.getGameQuality = GameQuality.GameQuality_Good; ;
        }
        else
        {
            m_set.m_Set_1.m_Set_13.m_c1.selectedIndex = 1;
            m_set.m_Set_1.m_Set_11.m_c1.selectedIndex = 0;
            Global.Instance.getGameQuality = GameQuality.GameQuality_Speed;
        }
    }

    void SetMove(bool move)
    {
        if (move)
        {
            m_set.m_Set_1.m_Set_14.m_c1.selectedIndex = 0;
            m_set.m_Set_1.m_Set_15.m_c1.selectedIndex = 1;
        }
        else
        {
            m_set.m_Set_1.m_Set_14.m_c1.selectedIndex = 1;
            m_set.m_Set_1.m_Set_15.m_c1.selectedIndex = 0;
        }
        // Unlike SetDraw, this method saves the value itself, so the call from ViewInit writes
        // back the value it just read.
        SetSystem.GetInstance().Move = move;
    }

    void OnHighClick()
    {
        AudioManager.Instance.Play(141);
        SetDraw(true);
        SetSystem.GetInstance().Draw = true;
    }
    //低品质
    void OnLowClick()
    {
        AudioManager.Instance.Play(141);
        SetDraw(false);
        SetSystem.GetInstance().Draw = false;
    }

    void SetMusicState(bool play)
    {
        // true maps to page 0 and false to page 1, which matches the pages OnMusicClick reads.
        int index = 0;
        if (play == true)
            index = 0;
        else
            index = 1;
        m_set.m_Set_1.m_Set_12.m_c1.selectedIndex = index;
    }

    void SetEffectState(bool play)
    {
        int index = 0;
        if (play == true)
        {
            index = 0;
        }
        else
        {
            index = 1;
        }
        m_set.m_Set_1.m_Set_10.m_c1.selectedIndex = index;
    }
}
