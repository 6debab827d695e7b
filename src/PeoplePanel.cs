/*
 * Loads the people_main component from the Cover package. Its btn_close child plays sound 137 and
 * then closes the panel; the panel wires up no other control.
 */
using FairyGUI;

/// <summary>
/// 角色面板
/// </summary>
public class PeoplePanel : BasePanelManager
{
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Cover", "Cover", "people_main"); }
    }

    protected override void ViewInit()
    {
        m_mainView.ui.GetChild("btn_close").onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        OnClosePanel();
    }
}
