/*
 * A prompt panel for paying fragments. ViewInit binds the buttons only after the open animation
 * ends. Either button removes both handlers before the close animation starts, so a second click
 * during it does nothing. Only the confirm path runs the stored callback, and it runs after
 * OnClosePanel.
 */
using Talvenor.Prompt;
using UnityEngine;

/// <summary>
///   材料不足时用万能碎片升级: 显示需要的碎片数, 确定后回调 (扣除碎片并升级)
/// </summary>
public class ToolClipPanel : BasePanelManager
{
    protected UI_Box_toolclip_main m_panel;
    protected SystemTools.VoidCallBack m_sureCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Prompt", "Prompt", "Box_toolclip_main"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_Box_toolclip_main)m_mainView.ui;
        m_panel.m_prompt.m_OpenPanel.Play(BindEvent);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape acts only when this panel's order equals the controller's current order, that
            // is, only when it is the top panel.
            if (m_zorder == GameUIPanelController.Instance.GetOrder())
            {
                OnCloseClick();
            }
        }
    }

    public void SetFaceInfo(int clipCount, SystemTools.VoidCallBack sureCall)
    {
        m_panel.m_prompt.m_helpme_06.text = clipCount.ToString();
        // Uses +=, so calling this twice makes confirm run both callbacks.
        m_sureCall += sureCall;
    }

    void BindEvent()
    {
        m_panel.m_prompt.m_Aquariu_Eject_02_04.onClick.Add(OnCloseClick);
        m_panel.m_prompt.m_btn_sure.onClick.Add(OnSureClick);
    }

    void RemoveEvent()
    {
        m_panel.m_prompt.m_Aquariu_Eject_02_04.onClick.Remove(OnCloseClick);
        m_panel.m_prompt.m_btn_sure.onClick.Remove(OnSureClick);
    }

    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        RemoveEvent();
        m_panel.m_prompt.m_ClosePanel.Play(ClosePanel);
    }

    void OnSureClick()
    {
        AudioManager.Instance.Play(141);
        RemoveEvent();
        m_panel.m_prompt.m_ClosePanel.Play(CloseAndLevelUp);
    }

    void ClosePanel()
    {
        OnClosePanel();
    }

    void CloseAndLevelUp()
    {
        OnClosePanel();
        if (m_sureCall != null)
        {
            m_sureCall();
            // Cleared after the call so the callback cannot run a second time.
            m_sureCall = null;
        }
    }
}
