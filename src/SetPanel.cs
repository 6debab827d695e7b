/*
 * Loads set_main from the Cover package. Its btn_close plays sound 137, closes the panel, and then
 * runs every callback added through SetCloseCall.
 */
using FairyGUI;

/// <summary>
/// 设置面板
/// </summary>
public class SetPanel : BasePanelManager
{
    private SystemTools.VoidCallBack m_closeCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Cover", "Cover", "set_main"); }
    }

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        // Added with +=, so several callers can each register a callback.
        m_closeCall += call;
    }

    protected override void ViewInit()
    {
        m_mainView.ui.GetChild("btn_close").onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }
}
