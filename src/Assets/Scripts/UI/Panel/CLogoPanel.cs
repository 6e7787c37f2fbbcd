/*
 * Plays the CG logo animation t0 and, once it finishes, AniCall opens PlotPanel.
 */
using Talvenor.CG;
using UnityEngine;

public class CLogoPanel : BasePanelManager
{
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/CG", "CG", "logo_1"); }
    }

    protected override void ViewInit()
    {
        ((UI_logo_1)m_mainView.ui).m_t0.Play(AniCall);
    }

    private void AniCall()
    {
        CreatePanel<PlotPanel>("PlotPanel");
    }
}
