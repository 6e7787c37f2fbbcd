/*
 * Shows a ranking role popup whose close button, m_Rank_08, is wired only after the opening
 * animation ends. Pressing it plays the closing animation, and the panel closes when that
 * animation finishes.
 */
using Talvenor.Z_phb;
using UnityEngine;
public class RankRolePanel : BasePanelManager
{
    private UI_con_rankRole m_panel;
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_phb", "Z_phb", "con_rankRole");
        }
    }

    protected override void ViewInit()
    {
        m_panel = m_mainView.ui as UI_con_rankRole;
        m_panel.m_con_role.m_OpenPanel.Play(BindEvent);
    }

    private void ClosePanel()
    {
        OnClosePanel();
    }
    private void BindEvent()
    {
        m_panel.m_con_role.m_Rank_08.onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        m_panel.m_con_role.m_ClosePanel.Play(ClosePanel);
    }
}
