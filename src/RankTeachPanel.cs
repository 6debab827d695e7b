/*
 * Walks the player through the teaching entries of type 4, one per tap: ViewInit gathers them in
 * the table's enumeration order, and InitFace shows the entry at m_index through the c1 controller
 * and the talk text.
 */
using System.Collections.Generic;
using Talvenor.Z_Jiaoxue;

/// <summary>
/// The first ranked tutorial; a tap moves to the next step. Leaving the first step shows the
/// leaderboard; after the last the tutorial is marked done, the panel closes and runs the close
/// callbacks, then the go callbacks.
/// </summary>
public class RankTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_paiwei m_panel;
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    private int m_index;
    private SystemTools.VoidCallBack m_rankCall;
    private SystemTools.VoidCallBack m_closeCall;
    private SystemTools.VoidCallBack m_goCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_paiwei"); }
    }

    public void SetRankCallBack(SystemTools.VoidCallBack call)
    {
        // Callbacks are combined with +=, so each registered one runs, in registration order.
        m_rankCall += call;
    }

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    public void SetGoCall(SystemTools.VoidCallBack call)
    {
        m_goCall += call;
    }

    protected override void ViewInit()
    {
        m_panel = (UI_jiaoxue_z_paiwei)m_mainView.ui;
        foreach (var item in ReadXml.Instance.m_teachPlot)
        {
            if (item.Value.type == 4)
            {
                m_allTeachData.Add(item.Value);
            }
        }
        m_panel.m_Jiaoxue_shou.m_t0.Play();
        m_panel.m_n6.m_t0.Play();
        m_panel.onClick.Add(OnNextClick);
        // The table needs at least one type-4 entry, because InitFace reads index 0 here.
        InitFace();
    }

    private void InitFace()
    {
        m_panel.m_c1.selectedIndex = m_allTeachData[m_index].ctrlIndex;
        m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc;
    }

    private void OnNextClick()
    {
        // Runs before the increment, so it fires only on the first tap.
        if (m_index == 0 && m_rankCall != null)
        {
            m_rankCall();
        }
        // Pre-increment: with three entries, taps one and two show entries 1 and 2, and tap three
        // ends the tutorial.
        if (++m_index < m_allTeachData.Count)
        {
            InitFace();
            return;
        }
        // The tutorial is marked done before the panel closes and any callback runs.
        Singleton<TeachSystem>.GetInstance().RankTeach();
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
        if (m_goCall != null)
        {
            m_goCall();
        }
    }
}
