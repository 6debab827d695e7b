using System.Collections.Generic;
using FairyGUI;
using Talvenor.Prompt;

/// <summary>
/// 每日任务面板：每个任务一行，完成的任务点击领取奖励
/// </summary>
public class NewFishMissionPanel : BasePanelManager
{
    private UI_renwu_main m_panel;
    private SystemTools.VoidCallBack m_closeCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Prompt", "Prompt", "renwu_main"); }
    }

    /// <summary>
    /// The rows are task reward rows.
    /// </summary>
    protected override void ExtendInit()
    {
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Prompt", "Jiangli_ban"), typeof(ItemMissionExt));
    }

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    protected override void ViewInit()
    {
        m_panel = (UI_renwu_main)m_mainView.ui;
        m_panel.m_btn_close.onClick.Add(OnCloseClick);
        List<swimtaskdata> allTask = Singleton<SwimTaskSystem>.GetInstance().GetAllTask();
        m_panel.m_list_renwu.numItems = allTask.Count;
        for (int i = 0; i < allTask.Count; i++)
        {
            InitItem((ItemMissionExt)m_panel.m_list_renwu.GetChildAt(i), allTask[i]);
        }
    }

    /// <summary>
    /// The row's page is the task state: 0 unfinished, 1 reward waiting, 2 taken. Only a waiting
    /// reward reacts to a tap.
    /// </summary>
    private void InitItem(ItemMissionExt item, swimtaskdata task)
    {
        swimtask info = ReadXml.Instance.m_swimTask.Find(t => t.id == task.m_id);
        item.m_font_task.text = info.task_info;
        item.m_c1.selectedIndex = (int)task.type;
        if (task.type == SwimTaskType.Finish)
        {
            item.SetItemInfo(() => OnGetClick(item, task, info));
        }
        else if (task.type == SwimTaskType.HaveGet)
        {
            item.GotBefore();
        }
    }

    /// <summary>
    /// The task is marked taken first; the item panel grants the reward.
    /// </summary>
    private void OnGetClick(ItemMissionExt item, swimtaskdata task, swimtask info)
    {
        AudioManager.Instance.Play(141);
        Singleton<SwimTaskSystem>.GetInstance().TaskGet(task);
        InitItem(item, task);
        var panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -3f);
        panel.SetProp(new List<itemInfo> { new itemInfo(info.item_id.ToString(), info.item_count.ToString()) });
    }

    /// <summary>
    /// Public so the level-3 tutorial can close the panel itself.
    /// </summary>
    public void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }
}
