using UnityEngine;

/// <summary>
/// The opening story (CG). A tap closes it together with the logo screen that opened it, revealing
/// the welcome screen beneath.
/// </summary>
public class PlotPanel : BasePanelManager
{
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/CG", "CG", "juqing"); }
    }

    protected override void ViewInit()
    {
        m_mainView.ui.onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(141);
        OnClosePanel();
        GameObject logo = GameObject.Find("CLogoPanel");
        if (logo != null)
        {
            logo.GetComponent<BasePanelManager>().OnClosePanel();
        }
    }
}
