/*
 * Shows a message dialog with a close button and a confirm button. Each button plays the closing
 * transition and then runs the matching callback supplied by the caller. The buttons are wired
 * only after the opening transition finishes, and Escape acts like the close button.
 */
using Talvenor.Prompt;
using UnityEngine;
public class PromptPanel : BasePanelManager
{

    UI_Prompt_main m_prompt;

    public delegate void PromptCallBack();

    PromptCallBack m_closeCall;
    PromptCallBack m_sureCall;

    /// <summary>
    /// Records which button closed the dialog. ClosePanel reads it to choose the callback, and it
    /// starts as true.
    /// </summary>
    protected bool isSure = true;


    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Prompt", "Prompt", "Prompt_main");
        }
    }

    protected override void ViewInit()
    {
        m_prompt = (UI_Prompt_main)m_mainView.ui;
        m_prompt.m_Prompt_main_1.m_OpenPanel.Play(BindEvent);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (m_zorder == GameUIPanelController.Instance.GetOrder())
            {
                OnCloseClick();
            }
        }
    }

    void BindEvent()
    {
        m_prompt.m_Prompt_main_1.m_Aquariu_Eject_02_04.onClick.Add(OnCloseClick);
        m_prompt.m_Prompt_main_1.m_btn_sure.onClick.Add(OnSureClick);
    }

    /// <summary>
    /// m_prompt is assigned in ViewInit, so call this afterwards. Callbacks are added with +=, so
    /// repeated calls chain them and null arguments add nothing.
    /// </summary>
    public void SetPrompt(string str,PromptCallBack closeCall = null,PromptCallBack sureCall = null) 
    {
        m_prompt.m_Prompt_main_1.m_Aquariu_Eject_02_05.text = str;
        m_closeCall += closeCall;
        m_sureCall += sureCall;
    }

    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        isSure = false;
        m_prompt.m_Prompt_main_1.m_ClosePanel.Play(ClosePanel);
    }

    void ClosePanel()
    {
        OnClosePanel();
        // Only one of the two callbacks runs, and it is cleared afterwards so it cannot run twice.
        if (!isSure)
        {
            if (m_closeCall != null)
            {
                m_closeCall();
                m_closeCall = null;
            }
        }
        else
        {
            if (m_sureCall != null)
            {
                m_sureCall();
                m_sureCall = null;
            }
        }
    }

    void OnSureClick()
    {
        AudioManager.Instance.Play(137);
        isSure = true;
        m_prompt.m_Prompt_main_1.m_ClosePanel.Play(ClosePanel);
    }

}
