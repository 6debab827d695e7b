/*
 * Reuses one panel for any tutorial: ViewInit gathers the teach-plot rows whose type equals
 * TeachType, then each tap on the panel shows the next row's controller page and text. A tap past
 * the last row calls TeachFinish, closes the panel and runs the chained close callbacks.
 * Subclasses change TeachType and TeachFinish to run other tutorials.
 */
using System.Collections.Generic;
using Talvenor.Z_Jiaoxue;

/// <summary>
/// 第一次建造建筑教学：每次点击显示下一句，最后一句后关闭并执行关闭回调
/// </summary>
public class BuildTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_jianzao m_panel;
    /// <summary>
    /// InitFace reads index 0 at once, so the table needs at least one row of TeachType.
    /// </summary>
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    private int m_index;
    private SystemTools.VoidCallBack m_closeCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_jianzao"); }
    }

    /// <summary>
    /// The Game_teachPlot type whose rows are this tutorial's steps.
    /// </summary>
    protected virtual int TeachType
    {
        get { return 1; }
    }

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        // Callbacks add up with +=, and all of them run once after the last step.
        m_closeCall += call;
    }

    protected override void ViewInit()
    {
        m_panel = (UI_jiaoxue_z_jianzao)m_mainView.ui;
        foreach (var item in ReadXml.Instance.m_teachPlot)
        {
            if (item.Value.type == TeachType)
            {
                m_allTeachData.Add(item.Value);
            }
        }
        m_panel.m_Jiaoxue_shou.m_t0.Play();
        m_panel.onClick.Add(OnNextClick);
        InitFace();
    }

    private void InitFace()
    {
        m_panel.m_c1.selectedIndex = m_allTeachData[m_index].ctrlIndex;
        m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc;
    }

    private void OnNextClick()
    {
        // The index grows before the check, so with 3 rows taps show rows 1 and 2, and the third
        // tap reaches 3 and ends the tutorial.
        if (++m_index < m_allTeachData.Count)
        {
            InitFace();
            return;
        }
        TeachFinish();
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }

    /// <summary>
    /// Marks the tutorial done so it does not open again.
    /// </summary>
    protected virtual void TeachFinish()
    {
        Singleton<TeachSystem>.GetInstance().BuildTeach();
    }
}
