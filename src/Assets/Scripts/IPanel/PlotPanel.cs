/*
 * Plays the first story cutscene with background music and per-label sound effects, then hands
 * over to FishPlotPanel for the second one. After the opening transition completes, BindEvent
 * schedules OnComClick one second later, and OnComClick closes this panel and creates
 * FishPlotPanel. The skip button instead stops the transition, cancels that pending call and jumps
 * past both cutscenes to CoverPanel or NewMainPanel.
 */
using Talvenor.CG;
using UnityEngine;
using FairyGUI;

public class PlotPanel : BasePanelManager {

    UI_CG_main_01 m_plot;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/CG", "CG", "CG_main_01");
        }
    }

    protected override void ViewInit()
    {
        AudioManager.Instance.PlayBG(138);
        m_plot = (UI_CG_main_01)m_mainView.ui;
        m_plot.m_next.onClick.Add(OnJumpClick);
        m_plot.m_CG_main_01_1.onClick.Add(OnShowAllClick);
        PlaySound();
        m_plot.m_CG_main_01_1.m_OpenPanel.Play(BindEvent);
    }

    void BindEvent()
    {
        // Invoke finds the method by its name string. Renaming OnComClick without updating this
        // string and the two strings in OnJumpClick would quietly stop the hand-over.
        Invoke("OnComClick",1.0f);
    }

    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Main");
    }


    void OnShowAllClick()
    {
        // Makes the transition play at four times normal speed, and the completion callback passed
        // to Play still runs at its end.
        m_plot.m_CG_main_01_1.m_OpenPanel.timeScale = 4;
    }

    void OnComClick()
    {
        OnClosePanel();
        FishPlotPanel p = CreatePanel<FishPlotPanel>("FishPlotPanel");
    }

    void OnJumpClick()
    {
        m_plot.m_CG_main_01_1.m_OpenPanel.Stop();
        if (IsInvoking("OnComClick"))
        {
            CancelInvoke("OnComClick");
        }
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
    void PlaySound()
    {
        Transition trans = m_plot.m_CG_main_01_1.m_OpenPanel;
        trans.SetHook("a1", sound1);
        trans.SetHook("a2", sound1);
        trans.SetHook("a3", sound2);
        trans.SetHook("a4", sound3);
        trans.SetHook("a5", sound1);
        trans.SetHook("a6", sound4);
        trans.SetHook("a7", sound5);
        trans.SetHook("a8", sound6);
    }
    void sound1()
    {
        AudioManager.Instance.Play(210);
    }
    void sound2()
    {
        AudioManager.Instance.Play(211);
    } void sound3()
    {
        AudioManager.Instance.Play(212);
    } void sound4()
    {
        AudioManager.Instance.Play(213);
    } void sound5()
    {
        AudioManager.Instance.Play(214);
    } void sound6()
    {
        AudioManager.Instance.Play(215);
    } void sound7()
    {
        AudioManager.Instance.Play(216);
    } void sound8()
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
    void sound12()
    {
        AudioManager.Instance.Play(221);
    }
}
