/*
 * Shows a text on the tishi_main view. SetPrompt writes to m_panel, which ViewInit sets, so it
 * must be called after ViewInit has run.
 */
using Talvenor.Prompt;

/// <summary>
/// A message with a confirm and a close button; each closes the panel and runs its own callback.
/// </summary>
public class PromptPanel : BasePanelManager
{
    private UI_tishi_main m_panel;
    private SystemTools.VoidCallBack m_okCall;
    private SystemTools.VoidCallBack m_cancelCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Prompt", "Prompt", "tishi_main"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_tishi_main)m_mainView.ui;
        m_panel.m_btn_ok.onClick.Add(OnOkClick);
        m_panel.m_btn_close.onClick.Add(OnCloseClick);
    }

    public void SetPrompt(string text, SystemTools.VoidCallBack okCall = null, SystemTools.VoidCallBack cancelCall = null)
    {
        m_panel.m_font_text.text = text;
        // Callbacks are added with +=, so a second SetPrompt call keeps the earlier callbacks as
        // well as the new ones. A null argument adds nothing.
        m_okCall += okCall;
        m_cancelCall += cancelCall;
    }

    private void OnOkClick()
    {
        ClosePanel(m_okCall);
    }

    private void OnCloseClick()
    {
        ClosePanel(m_cancelCall);
    }

    private void ClosePanel(SystemTools.VoidCallBack call)
    {
        // Closing comes first and the callback second, so a callback that opens another prompt
        // does so after this one's close.
        OnClosePanel();
        if (call != null)
        {
            call();
        }
    }
}
