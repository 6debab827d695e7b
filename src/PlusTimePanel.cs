using Talvenor.Cover;

/// <summary>
/// The score that finished builds added (one each); closing it runs the close callbacks, the
/// farm's score animation.
/// </summary>
public class PlusTimePanel : BasePanelManager
{
    private UI_yc_plusTime m_panel;
    private SystemTools.VoidCallBack m_closeCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Cover", "Cover", "yc_plusTime"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_yc_plusTime)m_mainView.ui;
        m_panel.m_btn_close.onClick.Add(OnCloseClick);
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    public void SetNum(int num)
    {
        m_panel.m_font_num.text = "+" + num;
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
