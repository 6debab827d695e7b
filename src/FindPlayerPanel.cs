using Talvenor.Z_VS;

/// <summary>
/// The opponent search of a ranked match, showing the player's role and boat: the trial ones
/// while a trial is chosen. A tap after the search animation closes it and starts the ranked run,
/// whose result NewRankPanel shows once back in the hub.
/// </summary>
public class FindPlayerPanel : BasePanelManager
{
    private UI_vs_main_sousuo m_panel;
    private RenderImage m_role;
    private RenderImage m_motor;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_VS", "Z_VS", "vs_main_sousuo"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_vs_main_sousuo)m_mainView.ui;
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        int roleId = player.TryRoleId != 0 ? player.TryRoleId : player.GetUsingRole();
        int motorId = player.TryMotorId != 0 ? player.TryMotorId : player.GetUsingMotor();
        m_role = new RenderImage(m_panel.m_graph_role);
        m_role.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(roleId).role_model);
        m_motor = new RenderImage(m_panel.m_graph_motor);
        m_motor.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(motorId).motorboat_model);
        m_panel.m_OpenPanel.Play(BindEvent);
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(ClosePanel);
    }

    private void ClosePanel()
    {
        m_role.Dispose();
        m_motor.Dispose();
        OnClosePanel();
        // The ranked screen closes as the panels do when a map level starts (MapInfoPanel).
        Singleton<PanelManager>.GetInstance().CloseAllPanel();
        Singleton<PanelManager>.GetInstance().ShowResult = false;
        Tools.roleGoinLevel(GameModelType.GameModelType_Endless, string.Empty);
    }
}
