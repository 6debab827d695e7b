using DG.Tweening;
using Talvenor.Z_phb;
using UnityEngine;

/// <summary>
/// Flies a star to a point of the screen, then calls back and closes.
/// </summary>
public class StarPanel : BasePanelManager
{
    private UI_phb_flystar m_panel;
    private SystemTools.VoidCallBack m_call;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_phb", "Z_phb", "phb_flystar"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_phb_flystar)m_mainView.ui;
    }

    /// <summary>
    /// pos is in the root's coordinates, as LocalToGlobal gives it.
    /// </summary>
    public void SetInfo(Vector2 pos, SystemTools.VoidCallBack call)
    {
        m_call = call;
        DOTween.To(() => m_panel.m_star.position, x => m_panel.m_star.position = x, pos, 0.5f).OnComplete(OnArrive);
    }

    private void OnArrive()
    {
        m_call();
        OnClosePanel();
    }
}
