using System.Collections.Generic;

/// <summary>
/// The daily tasks and the main screen's ad gifts claimed today (SwimTaskData). A new day, from
/// local midnight, brings a fresh task list and the ad gifts again.
/// </summary>
public class SwimTaskSystem : Singleton<SwimTaskSystem>
{
    private SwimTaskData m_data = SystemTools.SystemTools.Load("SwimTaskData", new SwimTaskData());

    public int AdvNum
    {
        get { return m_data.m_lookMainAdvTime; }
        set
        {
            m_data.m_lookMainAdvTime = value;
            SystemTools.SystemTools.Save("SwimTaskData", m_data);
        }
    }

    public void RefreshSwimTask()
    {
        GameTimeSystem time = GameTimeSystem.GetInstance();
        long now = time.GetTime();
        // Still today: stored after the last local midnight.
        if (m_data.m_time >= now + time.GetRefreshTime() - 86400) return;
        m_data = new SwimTaskData(now, 0, ReadXml.Instance.m_swimTask.ConvertAll(t => new swimtaskdata { m_id = t.id }));
        SystemTools.SystemTools.Save("SwimTaskData", m_data);
    }

    /// <summary>Today's tasks, in table order.</summary>
    public List<swimtaskdata> GetAllTask()
    {
        return m_data.m_allTask;
    }

    /// <summary>Marks a finished task's reward as taken; the caller grants it.</summary>
    public void TaskGet(swimtaskdata task)
    {
        task.type = SwimTaskType.HaveGet;
        SystemTools.SystemTools.Save("SwimTaskData", m_data);
    }

    /// <summary>True when no task is left unfinished.</summary>
    public bool TaskAreFinish()
    {
        return m_data.m_allTask.TrueForAll(t => t.type != SwimTaskType.NoFinish);
    }
}
