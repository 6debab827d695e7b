/*
 * Confirms a tool clip upgrade: SetFaceInfo shows the count asked for over the number owned in
 * ItemSystem, as "count/owned", and OK closes the panel with its sound before running the upgrade
 * callback.
 */
using SystemTools;
using Talvenor.FishBox;

/// <summary>
/// 工具夹升级确认：显示要用的和拥有的工具夹数，确认后回调升级
/// </summary>
public class ToolClipPanel : BasePanelManager
{
    private UI_yg_toolclip m_panel;
    private VoidCallBack m_okCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/FishBox", "FishBox", "yg_toolclip"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_yg_toolclip)m_mainView.ui;
        m_panel.m_btn_ok.onClick.Add(OnOkClick);
        m_panel.m_btn_close.onClick.Add(OnCloseClick);
    }

    public void SetFaceInfo(int count, VoidCallBack call)
    {
        // The += adds to any callback already held rather than replacing it, so after two
        // SetFaceInfo calls on one panel, OK runs both.
        m_okCall += call;
        m_panel.m_font_num.text = count + "/" + Singleton<ItemSystem>.GetInstance().ToolClip;
    }

    private void OnOkClick()
    {
        OnCloseClick();
        if (m_okCall != null)
        {
            m_okCall();
        }
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        OnClosePanel();
    }
}
