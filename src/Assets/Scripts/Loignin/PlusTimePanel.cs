/*
 * Plays a short number popup that closes itself when its animation m_t0 ends and then runs every
 * callback registered through SetCloseCallBack. SetNum writes the displayed number through
 * m_panel, which ViewInit sets.
 */
using static SystemTools;
using Talvenor.Cover;
using UnityEngine;

public class PlusTimePanel : BasePanelManager
{
    private UI_yc_num m_panel;

    private VoidCallBack m_closeCallBack;



    public void SetCloseCallBack(VoidCallBack call)
    {
        // Callbacks accumulate, so each registration fires once on close.
        m_closeCallBack += call;
    }
    protected override void ExtendInit()
    {
        FairyGUI.UIPackage.AddPackage("fairyGui/Denglu");
    }
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Cover", "Cover", "yc_num");
        }
    }

    protected override void ViewInit()
    {
        m_panel = m_mainView.ui as UI_yc_num;
        m_panel.m_t0.Play(ClosePanel);
    }

    public void SetNum(int num)
    {
        m_panel.m_font_01.text = num.ToString();
    }
    private void ClosePanel()
    {
        OnClosePanel();
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
