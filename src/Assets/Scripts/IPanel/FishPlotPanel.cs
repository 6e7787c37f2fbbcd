/*
 * Plays the second story cutscene from the CG package and fires sound effects at labelled points
 * of its opening transition. When the transition ends, BindEvent schedules OnComClick one second
 * later, and OnComClick closes the panel and moves on to the game. The skip button stops the
 * transition, cancels that pending call and moves on the same way. Clicking the cutscene makes it
 * play faster.
 */
using Talvenor.CG;
using UnityEngine;
using FairyGUI;
public class FishPlotPanel : BasePanelManager 
{

    UI_CG_main_02 m_plot;

    protected override PackageDat package
    {
        get
        {
            // ViewInit casts m_mainView.ui to UI_CG_main_02, so this component name and that cast
            // must change together.
            return new PackageDat("fairyGui/CG", "CG", "CG_main_02");
        }
    }

    protected override void ViewInit()
    {
        m_plot = (UI_CG_main_02)m_mainView.ui;
        PlaySound();
        m_plot.m_CG_main_02_1.m_OpenPanel.Play(BindEvent);
        m_plot.m_next.onClick.Add(OnJumpClick);
        m_plot.m_CG_main_02_1.onClick.Add(OnShowAllClick);
    }
    void OnShowAllClick()
    {
        m_plot.m_CG_main_02_1.m_OpenPanel.timeScale = 4;
    }

    void PlaySound()
    {
        Transition trans = m_plot.m_CG_main_02_1.m_OpenPanel;
        // Each hook plays its sound when playback reaches that label. They are all registered
        // before ViewInit calls Play.
        trans.SetHook("a11", sound8);
        trans.SetHook("a12", sound9);
        trans.SetHook("a13", sound10);
        trans.SetHook("a14", sound1);
        trans.SetHook("a15", sound11);
        trans.SetHook("a16", sound1);
        trans.SetHook("a17", sound3);
    }

    void sound1()
    {
        AudioManager.Instance.Play(210);
    }
  
    void sound3()
    {
        AudioManager.Instance.Play(221);
    }
    void sound8()
    {
        AudioManager.Instance.Play(217);
    }
    void sound9()
    {
        AudioManager.Instance.Play(218);
    }
    void sound10()
    {
        AudioManager.Instance.Play(219);
    }
    void sound11()
    {
        AudioManager.Instance.Play(220);
    }
    protected override void ExtendInit() 
    {
        UIPackage.AddPackage("fairyGui/Main");
    }

    void BindEvent() 
    {
        Invoke("OnComClick", 1.0f);   
    }

    void OnComClick()
    {
        OnClosePanel();
        GoToGame();
    }

    void OnJumpClick()
    {
        m_plot.m_CG_main_02_1.m_OpenPanel.Stop();
        if (IsInvoking("OnComClick"))
        {
            CancelInvoke("OnComClick");
        }
        GoToGame();
    }

    void GoToGame()
    {
        // An empty player name opens CoverPanel, and any other name opens NewMainPanel.
        if (PlayerInfoSystem.GetInstance().PlayerName == string.Empty)
        {
            CreatePanel<CoverPanel>("CoverPanel");
        }
        else
        {
            CreatePanel<NewMainPanel>("NewMainPanel");
        }
    }

}
