/*
 * Plays the logo's t0 transition and, when it finishes, opens PlotPanel; nothing else happens
 * here.
 */
using UnityEngine;
using FairyGUI;
using SystemTools;
using DG.Tweening;

public class CLogoPanel : BasePanelManager
{
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/CG", "CG", "logo_1");
        }
    }

    protected override void ViewInit()
    {
        Talvenor.CG.UI_logo_1 logo = (Talvenor.CG.UI_logo_1)m_mainView.ui;
        logo.m_t0.Play(AniCall);
    }

    private void AniCall()
    {
        CreatePanel<PlotPanel>("PlotPanel");
    }
}
