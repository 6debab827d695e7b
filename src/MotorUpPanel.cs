/*
 * Shows the boat panel from the Cover package with a close button. Each time it opens while the
 * tutorial data has m_motor unset, it also opens MotorTeachPanel.
 */
using FairyGUI;

/// <summary>
/// 船只面板；第一次打开时先播放开炮引导
/// </summary>
public class MotorUpPanel : BasePanelManager
{
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Cover", "Cover", "motor_main"); }
    }

    protected override void ViewInit()
    {
        m_mainView.ui.GetChild("btn_close").onClick.Add(OnCloseClick);
        if (!Singleton<TeachSystem>.GetInstance().GetData().m_motor)
        {
            BasePanelManager.CreatePanel<MotorTeachPanel>("MotorTeachPanel");
        }
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        OnClosePanel();
    }
}
