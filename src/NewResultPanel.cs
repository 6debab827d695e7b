using Talvenor.Z_VS;

/// <summary>
/// The result of an endless run, won or lost. A tap closes it and calls back with the result;
/// after a run played with a trial role the trial gift opens first.
/// </summary>
public class NewResultPanel : BasePanelManager
{
    private UI_vs_main_jiesuan m_panel;
    private bool m_win;
    private SystemTools.BoolCallBack m_callBack;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_VS", "Z_VS", "vs_main_jiesuan"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_vs_main_jiesuan)m_mainView.ui;
        m_panel.m_OpenPanel.Play(BindEvent);
    }

    public void IsWin(bool win)
    {
        m_win = win;
        m_panel.m_vs_win.visible = win;
        m_panel.m_Main_Title_01.text = win ? "胜利" : "失败";
    }

    public void SetCallBack(SystemTools.BoolCallBack call)
    {
        m_callBack += call;
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        OnClosePanel();
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        // The trial is used up by the run it was chosen for.
        if (player.TryRoleId != 0)
        {
            player.TryRoleId = 0;
            player.TryMotorId = 0;
            CreatePanel<TryGiftPanel>("TryGiftPanel");
        }
        if (m_callBack != null)
        {
            m_callBack(m_win);
        }
    }
}
