/*
 * Shows the activity centre from the Denglu package. Opening it marks the centre as opened and
 * plays the open animation, and the close button is bound only after that animation. A close tap
 * unbinds the button, plays the close animation, then closes the panel and runs the close
 * callbacks.
 */
using FairyGUI;
using Talvenor.Denglu;

/// <summary>
/// 活动中心
/// </summary>
public class HuoDongPanel : BasePanelManager
{
    private UI_Huodong_main_1 m_panel;
    private SystemTools.VoidCallBack m_closeCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Denglu", "Denglu", "Huodong_main_1"); }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    /// <summary>
    /// Opening the centre clears today's red dot.
    /// </summary>
    protected override void ViewInit()
    {
        m_panel = (UI_Huodong_main_1)m_mainView.ui;
        Tools.setHuoDongOpened();
        PlayOpenPanelAni(BindEvent);
    }

    private void BindEvent()
    {
        m_panel.m_buttonclose.onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        // Unbinding first stops a second tap during the close animation from starting another
        // close.
        m_panel.m_buttonclose.onClick.Remove(OnCloseClick);
        PlayClosePanelAni(ClosePanel);
    }

    private void ClosePanel()
    {
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }
}
