/*
 * Shows the missions, rewards and stars of one map level, and lets the player start that level or
 * close the panel. ViewInit casts the view and wires the close and start buttons. A caller then
 * passes the level id to SetLevelInfo, which reads that level's missions and star count from
 * MapSystem and writes them into the view. The start button closes every panel and enters the
 * stored level in adventure mode. The close button plays a sound, removes the panel's close
 * callback and closes the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using Talvenor.Arengzhe;
using UnityEngine;
using Logic.Core;

public class MapInfoPanel : BasePanelManager
{
    private UI_renzhe_main_tc m_mapInfo;
    /// <summary>
    /// Id of the level this panel shows. It stays empty until SetLevelInfo runs, and OnStartClick
    /// reads it again.
    /// </summary>
    private string m_levelId = string.Empty;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Arengzhe", "Arengzhe", "renzhe_main_tc"); }
    }

    protected override void ViewInit()
    {
        m_mapInfo = (UI_renzhe_main_tc)m_mainView.ui;
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        BindEvent();
    }

    /// <summary>
    /// ViewInit must have run first, because InitFaceInfo and SetStarNum write through m_mapInfo,
    /// which ViewInit assigns.
    /// </summary>
    public void SetLevelInfo(string id)
    {
        m_levelId = id;
        InitFaceInfo();
    }

    protected override void ExtendInit()
    {
        UIPackage.AddPackage("fairyGui/Main");
    }

    private void InitFaceInfo()
    {
        List<challengetask> list = Singleton<MapSystem>.GetInstance().GetLevelMission(m_levelId);
        Debug.Log(list.Count);
        // Task text and rewards are filled only when the level has exactly three missions. With
        // any other count these widgets keep what the package sets, and only the stars are
        // updated. Each reward label is "X" plus the amount, so a taskitem_num of 5 shows "X5".
        if (list.Count == 3)
        {
            m_mapInfo.m_face.m_Task_Eject_02.text = list[0].task_info;
            m_mapInfo.m_face.m_Task_Eject_03.text = list[1].task_info;
            m_mapInfo.m_face.m_Task_Eject_04.text = list[2].task_info;
            m_mapInfo.m_face.m_renzhe_jiangli_01.m_num.text = "X" + list[0].taskitem_num.ToString();
            m_mapInfo.m_face.m_renzhe_jiangli_01.m_icon.url = Singleton<ItemSystem>.GetInstance()
                .GetItemIcon(list[0].item_id);
            m_mapInfo.m_face.m_renzhe_jiangli_02.m_num.text = "X" + list[1].taskitem_num.ToString();
            m_mapInfo.m_face.m_renzhe_jiangli_02.m_icon.url = Singleton<ItemSystem>.GetInstance()
                .GetItemIcon(list[1].item_id);
            m_mapInfo.m_face.m_renzhe_jiangli_03.m_num.text = "X" + list[2].taskitem_num.ToString();
            m_mapInfo.m_face.m_renzhe_jiangli_03.m_icon.url = Singleton<ItemSystem>.GetInstance()
                .GetItemIcon(list[2].item_id);
        }
        
        SetStarNum(Singleton<MapSystem>.GetInstance().GetMapData(m_levelId).m_star);
    }

    private void SetStarNum(int num)
    {
        // Sets controller index 1 on the first num big stars and the matching over markers, so 2
        // lights stars 01 and 02. Values outside 1 to 3 change nothing, and no controller is set
        // back to 0 here.
        switch (num)
        {
            case 1:
                m_mapInfo.m_face.m_renzhe_big_stars_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_01.m_c1.selectedIndex = 1;
                break;
            case 2:
                m_mapInfo.m_face.m_renzhe_big_stars_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_big_stars_02.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_02.m_c1.selectedIndex = 1;
                break;
            case 3:
                m_mapInfo.m_face.m_renzhe_big_stars_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_big_stars_02.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_big_stars_03.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_01.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_02.m_c1.selectedIndex = 1;
                m_mapInfo.m_face.m_renzhe_over_03.m_c1.selectedIndex = 1;
                break;
        }
    }

    private void BindEvent()
    {
        m_mapInfo.m_face.m_button_close.onClick.Add(OnCloseClick);
        m_mapInfo.m_face.m_renzhe_button_start.onClick.Add(OnStartClick);
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play((int)VoiceId.Voice_UnLock);
        // Unregisters ClosePanel from PanelManager before closing, so the manager keeps no
        // callback into this panel once it has closed itself.
        Singleton<PanelManager>.GetInstance().RemoveCloseCallBack(ClosePanel);
        ClosePanel();
    }

    private void OnStartClick()
    {
        AudioManager.Instance.Play((int)VoiceId.Voice_Click);
        Singleton<RoleSystem>.GetInstance().SetUsingNum();
        // Every open panel is closed before the role enters the level held in m_levelId.
        Singleton<PanelManager>.GetInstance().CloseAllPanel();
        Tools.roleGoinLevel(GameModelType.GameModelType_Adventure, m_levelId);
    }

    private void ClosePanel()
    {
        OnClosePanel();
    }
}
