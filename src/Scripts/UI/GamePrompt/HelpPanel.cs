/*
 * Shows a help dialog from a FairyGUI package and wires its close button only after the open
 * animation ends. A button click, or Escape while the panel holds the controller's current order,
 * plays the close animation, then closes the panel and runs the registered callbacks.
 */
using System.Collections.Generic;
using static SystemTools;
using UnityEngine;
using Talvenor.Prompt;
using FairyGUI;

/// <summary>
/// 帮助对话面板
/// </summary>
public class HelpPanel : BasePanelManager
{
    private UI_talk_help m_help;
    private VoidCallBack m_callBack;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Prompt", "Prompt", "talk_help"); }
    }

    public void SetCloseCallBack(VoidCallBack call)
    {
        // Callbacks accumulate with +=, so each registered one runs on close.
        m_callBack += call;
    }

    protected override void ViewInit()
    {
        m_help = (UI_talk_help)m_mainView.ui;

        m_help.m_talk_help_1.m_OpenPanel.Play(BindEvent);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            var order = SingletonRenvilin<GameUIPanelController>.Instance.GetOrder();
            // This keeps Escape from closing the panel while another panel sits above it.
            if (m_zorder == order)
            {
                OnCloseClick();
            }
        }
    }

    private void BindEvent()
    {
        m_help.m_talk_help_1.m_Rank_08.onClick.Add(OnCloseClick);
    }

    private void RemoveEvent()
    {
        m_help.m_talk_help_1.m_Rank_08.onClick.Remove(OnCloseClick);
    }

    private void OnCloseClick()
    {
        //音效
        AudioManager.Instance.Play(137);

        //移除事件
        RemoveEvent();
        // The click handler is removed first, so another click can't restart this animation.
        m_help.m_talk_help_1.m_ClosePanel.Play(ClosePanel);
    }

    private void ClosePanel()
    {
        OnClosePanel(0f);
        if (m_callBack != null)
        {
            m_callBack();
        }
    }
}
