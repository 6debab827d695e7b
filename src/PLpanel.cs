/*
 * Shows a panel that plays its intro animation on open. Both buttons reverse that animation and
 * close the panel when it finishes; the gold button first calls SDKMannger.JumpJudgeFunc.
 */
using FairyGUI;
using Talvenor.Z_Zhifu;

/// <summary>
/// 评论面板
/// </summary>

public class PLPanel : BasePanelManager
{
	protected UI_PL_main m_panel;
	protected override PackageDat package
	{
		get { return new PackageDat("fairyGui/Z_Zhifu", "Z_Zhifu", "PL_main"); }
    }
    protected override void ViewInit()
    {
		m_panel = (UI_PL_main)m_mainView.ui;
        m_panel.m_con_pinglun.m_btn_gold.onClick.Add(OnGoldClick);
        m_panel.m_con_pinglun.m_btn_next.onClick.Add(OnNextClick);

        //播放ui动画
        m_panel.m_con_pinglun.m_ani.Play();
    }

   

    //继承展示ui包。
    protected override void ExtendInit()
    {
        //添加展示ui包。
        UIPackage.AddPackage("fairyGui/Z_Zhifu");
        UIPackage.AddPackage("fairyGui/Cover");
    }

    //金牌点击
    protected void OnGoldClick()
    {
        SDKMannger.Instance.JumpJudgeFunc();
        // Reuses the next button's path, so the gold button also closes through the reversed
        // animation.
        OnNextClick();
    }

    protected void OnNextClick()
    {
        // ClosePanel runs only after the reversed animation completes.
        m_panel.m_con_pinglun.m_ani.PlayReverse(ClosePanel);
    }

    //关闭面板的时候调用
    protected void ClosePanel()
    {
        OnClosePanel(0);
    }
}
