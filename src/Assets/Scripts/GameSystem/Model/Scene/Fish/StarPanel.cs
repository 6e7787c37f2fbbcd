/*
 * Plays the star animation from the Z_phb package once SetInfo is called. When the animation
 * finishes, it runs every callback it has collected and closes the panel.
 */
using Talvenor.Z_phb;
using UnityEngine;

public class StarPanel : BasePanelManager
{
    SystemTools.VoidCallBack m_call;
    UI_phb_star m_star;
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_phb", "Z_phb", "phb_star");
        }
    }

    protected override void ViewInit()
    {
        m_star = (UI_phb_star)m_mainView.ui;
    }
    public void SetInfo(Vector2 vec, SystemTools.VoidCallBack call)
    {
        // Each call adds its callback with +=, so ClosePanel runs all added callbacks in one
        // invocation.
        m_call += call;
        m_star.m_t0.Play(ClosePanel);
    }
    private void ClosePanel()
    {
        if (m_call != null)
            m_call();
        OnClosePanel(0);
    }
}
