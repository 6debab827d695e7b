/*
 * Shows a payment panel with two pay buttons and a close button. PayUIInit must supply a PayUIData
 * before either pay button is clicked, because both handlers read its callbacks and id. Each pay
 * handler plays the click sound, passes that data to SDKMannger.SetPayFunc, and then closes the
 * panel.
 */
using FairyGUI;
using Talvenor.Z_Zhifu;

/// <summary>
/// 支付UI界面
/// </summary>
public class PayUIPanel : BasePanelManager
{
    private UI_Zhifu_main m_panel;
    private PayUIData m_paydata;
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_Zhifu", "Z_Zhifu", "Zhifu_main"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_Zhifu_main)m_mainView.ui;
        BindEvent();
    }

    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Prompt");
    }

    private void BindEvent()
    {
        m_panel.m_Zhifu_main_1.m_common_zhifubao.onClick.Add(zfb);
        m_panel.m_Zhifu_main_1.m_common_weixin.onClick.Add(vx);
        m_panel.m_Zhifu_main_1.m_Close.onClick.Add(closeUI);
    }

    public void PayUIInit(PayUIData _paydata)
    {
        // Without this call m_paydata stays null, and vx or zfb would fail when they read its
        // fields.
        m_paydata = _paydata;
    }

    private void vx()
    {
        AudioManager.Instance.playButtonClick(1f);
        // The m_common_weixin handler passes 0 as the last argument, and the m_common_zhifubao
        // handler passes 1.
        SDKMannger.Instance.SetPayFunc(m_paydata.m_sucessfulcall, m_paydata.m_failcall, m_paydata.m_id, 0);
        OnClosePanel(0);
    }

    private void zfb()
    {
		AudioManager.Instance.playButtonClick(1f);
        SDKMannger.Instance.SetPayFunc(m_paydata.m_sucessfulcall, m_paydata.m_failcall, m_paydata.m_id, 1);
        OnClosePanel(0);
    }

    private void closeUI()
    {
        AudioManager.Instance.playButtonClose();
        OnClosePanel(0);
    }
}
