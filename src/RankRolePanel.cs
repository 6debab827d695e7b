/// <summary>
/// The ranked rules; a tap closes them.
/// </summary>
public class RankRolePanel : BasePanelManager
{
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_phb", "Z_phb", "con_rankRole"); }
    }

    protected override void ViewInit()
    {
        m_mainView.ui.onClick.Add(ClosePanel);
    }

    private void ClosePanel()
    {
        OnClosePanel();
    }
}
