/*
 * Four tutorial panels walk the player through steps read from the teach-plot table, and each
 * keeps only the rows of one type. For every step, a panel selects a controller page and then
 * types the text out one character per timer tick. Only when the text is complete does a next
 * marker appear and a click on the panel take effect. A click runs any callbacks or TeachSystem
 * calls tied to that step, then moves to the next row. On the last row it disposes the rendered
 * model and closes. Callers register callbacks through the Set...Call methods, which add to a
 * multicast delegate rather than replace it.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Talvenor.Z_Jiaoxue;

/// <summary>
/// 一关的通关教学
/// </summary>
public class Level1PassTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_Mlevel_01 m_panel;
    /// <summary>
    /// Position in m_allTeachData. Each accepted click moves it forward by one until the last row.
    /// </summary>
    private int m_index;
    /// <summary>
    /// Characters shown so far. It runs from zero to desc.Length plus one, and that extra tick is
    /// the one that ends the typing.
    /// </summary>
    private int m_textNum;
    private RenderImage m_model;

    private SystemTools.VoidCallBack m_levelUpCall;
    private SystemTools.VoidCallBack m_closeCall;

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        // Uses += on the delegate, so registering the same method twice makes it run twice.
        m_closeCall += call;
    }

    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_01");
        }
    }

    public void SetLevelUpCall(SystemTools.VoidCallBack call)
    {
        m_levelUpCall += call;
    }
    protected override void ViewInit()
    {
        // InitData must run before InitFace, because InitFace reads m_allTeachData[0]. The panel
        // needs at least one row of type 7 in the table.
        InitData();
        m_panel = (UI_jiaoxue_z_Mlevel_01) m_mainView.ui;
        // The RenderImage is created before ShowModel, which does nothing while m_model is null.
        m_model = new RenderImage(m_panel.m_model_01);
        m_panel.m_Jiaoxue_shou.m_t0.Play();
        m_panel.m_Jiaoxue_shou2.m_t0.Play();
        ShowModel();
        InitFace();
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(OnNextClick);
    }

    private void RemoveEvent()
    {
        m_panel.onClick.Remove(OnNextClick);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        Dictionary<int, Game_teachPlot> teach = ReadXml.Instance.m_teachPlot;
        // Rows are kept in the order the dictionary enumerates them. The step numbers tested in
        // OnNextClick count positions in this filtered list, not table keys.
        foreach (var item in teach)
        {
            if (item.Value.type == 7)
            {
                m_allTeachData.Add(item.Value);
            }
        }
    }
    private void InitFace()
    {
        // The row's ctrlIndex chooses which page of controller c1 is shown for this step.
        m_panel.m_c1.selectedIndex = m_allTeachData[m_index].ctrlIndex;
        ShowText();
    }

    private void ShowText()
    {
        // Clears the marker added at the end of the previous step, so only one marker is shown at
        // a time.
        m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
        m_textNum = 0;
        
        // Unity calls showText by name, first at once and then every 0.01 seconds. Renaming that
        // method without changing this string silently stops the typing.
        InvokeRepeating("showText",0,0.01f);
    }
    private void showText()
    {
        // Example: for a three-character desc, the ticks with m_textNum from 0 to 3 show 0 to 3
        // characters. The fifth tick, at 4, takes the else branch. Using <= makes the full text
        // appear before the marker does.
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next con_next=UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(con_next);
            // The click handler is bound only here, after typing ends, so clicks made while the
            // text is still appearing are ignored.
            BindEvent();
            CancelInvoke("showText");
        }
        m_textNum++;
    }

    private void OnNextClick()
    {
        // The level-up callback and LevelOneTeach fire when leaving the second row. LevelOneTeach
        // runs only if a level-up callback has been registered.
        if (m_index == 1)
        {
            if (m_levelUpCall != null)
            {
                m_levelUpCall();
                Singleton<TeachSystem>.GetInstance().LevelOneTeach();
            }
        }
        if (m_index < m_allTeachData.Count-1)
        {
            m_index++;
            // The handler is removed before the next step starts typing. When that step finishes,
            // showText binds it again, so it is never attached twice.
            RemoveEvent();
            InitFace();
        }
        else
        {
            ClosePanel();
        }
    }
    private void ClosePanel()
    {
        // The model is disposed before the panel closes, and the close callback runs last, after
        // OnClosePanel.
        m_model.Dispose();
        OnClosePanel();
        if (m_closeCall!=null)
        {
            m_closeCall();
        }
    }
    /// <summary>
    /// 展示模型
    /// </summary>
    public void ShowModel()
    {
        if (m_model != null)
        {
            GameObject role = m_model.LoadRoleModel("hero_04_1");
            // Both component lookups expect the loaded model to have a RoleAction somewhere in its
            // hierarchy.
            role.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            role.GetComponentInChildren<RoleAction>().PlayFight();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.45f, 6.9f));
        }
    }
}

/// <summary>
/// 二关的通关教学
/// </summary>
public class Level2PassPanel : BasePanelManager
{
    private UI_jiaoxue_z_Mlevel_02 m_panel;
    private int m_index;
    private int m_textNum;
    private RenderImage m_model;

    private SystemTools.VoidCallBack m_levelUpCall;
    private SystemTools.VoidCallBack m_closeCall;
    private SystemTools.VoidCallBack m_diamondCall;
    private SystemTools.VoidCallBack m_plusCall;

    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_02");
        }
    }

    public void SetDiamondCall(SystemTools.VoidCallBack call)
    {
        m_diamondCall += call;
    }
    public void SetPlusCall(SystemTools.VoidCallBack call)
    {
        m_plusCall += call;
    }
    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    public void SetLevelUpCall(SystemTools.VoidCallBack call)
    {
        m_levelUpCall += call;
    }

    protected override void ViewInit()
    {
        InitData();
        m_panel = (UI_jiaoxue_z_Mlevel_02)m_mainView.ui;
        m_model = new RenderImage(m_panel.m_model_01);
        m_panel.m_Jiaoxue_shou.m_t0.Play();
        m_panel.m_Jiaoxue_shou2.m_t0.Play();
        ShowModel();
        InitFace();
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(OnNextClick);
    }

    private void RemoveEvent()
    {
        m_panel.onClick.Remove(OnNextClick);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        Dictionary<int, Game_teachPlot> teach = ReadXml.Instance.m_teachPlot;
        foreach (var item in teach)
        {
            // Type 8 selects this panel's rows. The typing, click binding and close order
            // otherwise work as in the first-level panel.
            if (item.Value.type == 8)
            {
                m_allTeachData.Add(item.Value);
            }
        }
    }
    private void InitFace()
    {
        m_panel.m_c1.selectedIndex = m_allTeachData[m_index].ctrlIndex;
        ShowText();
    }

    private void ShowText()
    {
        m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
        m_textNum = 0;

        InvokeRepeating("showText",0,0.01f);
    }
    private void showText()
    {
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next con_next=UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(con_next);
            BindEvent();
            CancelInvoke("showText");
        }
        m_textNum++;
    }

    private void OnNextClick()
    {
        // Here the level-up callback and LevelTwoTeach fire when leaving the first row, index 0.
        // As before, LevelTwoTeach runs only when a level-up callback has been registered.
        if (m_index == 0)
        {
            if (m_levelUpCall != null)
            {
                m_levelUpCall();
                Singleton<TeachSystem>.GetInstance().LevelTwoTeach();
            }
        }
        if (m_index < m_allTeachData.Count-1)
        {
            m_index++;
            RemoveEvent();
            InitFace();
        }
        else
        {
            ClosePanel();
        }
    }

    private void ClosePanel()
    {
        m_model.Dispose();
        OnClosePanel();
        // The model is disposed and the panel closed before the close callback runs.
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }
    /// <summary>
    /// 展示模型
    /// </summary>
    public void ShowModel()
    {
        if (m_model != null)
        {
            GameObject role = m_model.LoadRoleModel("hero_04_1");
            role.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            role.GetComponentInChildren<RoleAction>().PlayFight();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            // Only the vertical render position differs from the ShowModel in the other teaching
            // panels.
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.64f, 6.9f));
        }
    }
}
/// <summary>
/// 三关通关教学
/// </summary>
public class Level3PassTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_Mlevel_03 m_panel;
    private int m_index;
    private int m_textNum;
    private RenderImage m_model;

    private SystemTools.VoidCallBack m_fishCall;
    private SystemTools.VoidCallBack m_fishCloseCall;
    private SystemTools.VoidCallBack m_missionCall;
    private SystemTools.VoidCallBack m_missionCloseCall;
    /// <summary>
    /// Each of these fires when leaving a fixed row: fish at index 1, fish close at 3, mission at
    /// 5, mission close at 7, start game at 9.
    /// </summary>
    private SystemTools.VoidCallBack m_startGameCall;
    /// <summary>
    /// 设置游戏开始回调
    /// </summary>
    /// <param name="call"></param>
    public void SetStartGameCall(SystemTools.VoidCallBack call)
    {
        m_startGameCall += call;
    }

    /// <summary>
    /// 设置任务面板关闭回调
    /// </summary>
    /// <param name="call"></param>
    public void SetMissionCloseCall(SystemTools.VoidCallBack call)
    {
        m_missionCloseCall += call;
    }
    /// <summary>
    /// 设置任务面板打开回调
    /// </summary>
    /// <param name="call"></param>
    public void SetMissionCall(SystemTools.VoidCallBack call)
    {
        m_missionCall += call;
    }
    /// <summary>
    /// 设置游戏面板打开回调
    /// </summary>
    /// <param name="call"></param>
    public void SetFishCall(SystemTools.VoidCallBack call)
    {
        m_fishCall += call;
    }
    /// <summary>
    /// 设置游戏面板关闭回调
    /// </summary>
    /// <param name="call"></param>
    public void SetFishCloseCall(SystemTools.VoidCallBack call)
    {
        m_fishCloseCall += call;
    }
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_03");
        }
    }
    protected override void ViewInit()
    {
        InitData();
        m_panel = (UI_jiaoxue_z_Mlevel_03)m_mainView.ui;
        m_model = new RenderImage(m_panel.m_model_01);
        m_panel.m_Jiaoxue_shou.m_t0.Play();
        m_panel.m_Jiaoxue_shou2.m_t0.Play();
        m_panel.m_Jiaoxue_shou3.m_t0.Play();
        m_panel.m_Jiaoxue_shou4.m_t0.Play();
        // Sorting order 99 lifts this panel above the others at the start. Step 8 later moves it
        // down.
        m_mainView.SetSortingOrder(99,true);
        ShowModel();
        InitFace();
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(OnNextClick);
    }

    private void RemoveEvent()
    {
        m_panel.onClick.Remove(OnNextClick);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        Dictionary<int, Game_teachPlot> teach = ReadXml.Instance.m_teachPlot;
        foreach (var item in teach)
        {
            // Type 9 selects the rows for this panel. The step indexes checked in OnNextClick
            // assume at least ten such rows in this order.
            if (item.Value.type == 9)
            {
                m_allTeachData.Add(item.Value);
            }
        }
    }
    private void InitFace()
    {
        m_panel.m_c1.selectedIndex = m_allTeachData[m_index].ctrlIndex;
        ShowText();
    }

    private void ShowText()
    {
        m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
        m_textNum = 0;
        InvokeRepeating("showText",0,0.01f);
    }
    private void showText()
    {
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next con_next=UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(con_next);
            BindEvent();
            CancelInvoke("showText");
        }
        m_textNum++;
    }

    private void OnNextClick()
    {
        if (m_index == 1)
        {
            if (m_fishCall != null)
            {
                m_fishCall();
            }
        }
        if (m_index == 3)
        {
            if (m_fishCloseCall != null)
            {
                m_fishCloseCall();
            }
        }
        if (m_index == 5)
        {
            if (m_missionCall != null)
            {
                m_missionCall();
            }
        }
        if (m_index == 7)
        {
            if (m_missionCloseCall != null)
            {
                m_missionCloseCall();
            }
        }
        // At index 8, setting opaque to false lets touches on the panel's empty area reach the
        // panels underneath. The panel is then re-sorted one below a newly taken panel z-order,
        // and LevelThreeTeach runs.
        if (m_index == 8)
        {
            m_panel.opaque = false;
            m_mainView.SetSortingOrder(SingletonRenvilin<GameUIPanelController>.Instance.AddPanelZorder()-1,true);
            Singleton<TeachSystem>.GetInstance().LevelThreeTeach();
        }
        if (m_index == 9)
        {
            if (m_startGameCall != null)
            {
                m_startGameCall();
            }
        }
        // The advance check comes after the step checks, so every callback sees the index of the
        // row being left rather than the next one.
        if (m_index < m_allTeachData.Count-1)
        {
            m_index++;
            RemoveEvent();
            InitFace();
        }
        else
        {
            ClosePanel();
        }
    }
    /// <summary>
    /// Unlike the first two panels, this one registers no close callback, so closing only releases
    /// the z-order, disposes the model and closes the panel.
    /// </summary>
    private void ClosePanel()
    {
        
        // Takes one more z-order value on close.
        SingletonRenvilin<GameUIPanelController>.Instance.AddPanelZorder();
        m_model.Dispose();
        OnClosePanel();
    }
    /// <summary>
    /// 展示模型
    /// </summary>
    public void ShowModel()
    {
        if (m_model != null)
        {
            GameObject role = m_model.LoadRoleModel("hero_04_1");
            role.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            role.GetComponentInChildren<RoleAction>().PlayFight();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.45f, 6.9f));
        }
    }
}
/// <summary>
/// 二星关开炮引导
/// </summary>
public class MotorTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_Mlevel_04 m_panel;
    private int m_index;
    private int m_textNum;
    private RenderImage m_model;
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_04");
        }
    }
    /// <summary>
    /// Here m_panel is assigned before InitData runs. No hand animations or sorting changes are
    /// started for this panel.
    /// </summary>
    protected override void ViewInit()
    {
        m_panel = (UI_jiaoxue_z_Mlevel_04) m_mainView.ui;
        InitData();
        m_model = new RenderImage(m_panel.m_model_01);
        ShowModel();
        InitFace();
    
    }
    /// <summary>
    /// No controller page is chosen, so every row is shown on the same page and only the text
    /// changes.
    /// </summary>
    private void InitFace()
    {
        ShowText();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        Dictionary<int, Game_teachPlot> teach = ReadXml.Instance.m_teachPlot;
        foreach (var item in teach)
        {
            // Type 12 selects the rows for this panel.
            if (item.Value.type == 12)
            {
                m_allTeachData.Add(item.Value);
            }
        }
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(OnNextClick);
    }

    private void RemoveEvent()
    {
        m_panel.onClick.Remove(OnNextClick);
    }
    private void ShowText()
    {
        m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
        m_textNum = 0;
        InvokeRepeating("showText", 0,0.01f);
    }
    private void showText()
    {
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next next=UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(next);
            BindEvent();
            CancelInvoke("showText");
        }
        m_textNum++;
    }

    private void OnNextClick()
    {
        if (m_index < m_allTeachData.Count-1)
        {
            m_index++;
            RemoveEvent();
            InitFace();
        }
        else
        {
            // On the last row the panel closes first and MotorTeach runs after it. Earlier rows
            // only advance.
            ClosePanel();
            Singleton<TeachSystem>.GetInstance().MotorTeach();
        }
    }
    private void ClosePanel()
    {
        m_model.Dispose();
        OnClosePanel();
    }
    /// <summary>
    /// 展示模型
    /// </summary>
    public void ShowModel()
    {
        if (m_model != null)
        {
            GameObject role = m_model.LoadRoleModel("hero_04_1");
            role.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            role.GetComponentInChildren<RoleAction>().PlayFight();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.45f, 6.9f));
        }
    }
}
