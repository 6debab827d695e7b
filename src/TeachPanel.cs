using Talvenor.Z_Jiaoxue;

/// <summary>
/// The chest tutorial, one step at a time: the step's text and the hand on the chest. A step that
/// waits for the player's action runs the action callback when the hand is tapped; any other step
/// moves on at a tap anywhere, or closes once closing is allowed. Each step then runs its next
/// callback.
/// </summary>
public class TeachPanel : BasePanelManager
{
    private UI_Jiaoxue_main m_panel;
    private bool m_tapAnywhere;
    private bool m_canClose;
    private SystemTools.VoidCallBack m_actionCall;
    private SystemTools.VoidCallBack m_nextCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "Jiaoxue_main"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_Jiaoxue_main)m_mainView.ui;
    }

    public void SetTeachType(Game_teachPlot plot, bool tapAnywhere, SystemTools.VoidCallBack actionCall = null, SystemTools.VoidCallBack nextCall = null)
    {
        RemoveEvent();
        m_tapAnywhere = tapAnywhere;
        m_actionCall = actionCall;
        m_nextCall = nextCall;
        m_panel.m_c1.selectedIndex = plot.ctrlIndex;
        m_panel.m_Jiaoxue_talk.m_font_talk.text = plot.desc;
        m_panel.m_Jiaoxue_shou.visible = !tapAnywhere;
        // Bound from the next frame, so the tap that ended the last step does not end this one.
        Invoke("BindEvent", 0f);
    }

    public void PlayBoxTeach()
    {
        m_panel.m_Jiaoxue_shou.m_t0.Play();
    }

    public void CanClosePanel(bool canClose)
    {
        m_canClose = canClose;
    }

    private void BindEvent()
    {
        if (m_tapAnywhere)
        {
            m_panel.onClick.Add(OnNextClick);
        }
        else
        {
            m_panel.m_Jiaoxue_shou.onClick.Add(OnActionClick);
        }
    }

    private void RemoveEvent()
    {
        CancelInvoke("BindEvent");
        m_panel.onClick.Remove(OnNextClick);
        m_panel.m_Jiaoxue_shou.onClick.Remove(OnActionClick);
    }

    private void OnActionClick()
    {
        if (m_actionCall != null)
        {
            m_actionCall();
        }
        OnNextClick();
    }

    private void OnNextClick()
    {
        if (m_canClose)
        {
            OnClosePanel();
        }
        else if (m_nextCall != null)
        {
            m_nextCall();
        }
    }
}
