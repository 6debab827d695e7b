using FairyGUI;
using UnityEngine;

/// <summary>
/// Countdown of a build in progress, one row per pool; FishMainPanel makes them anew whenever a
/// build starts or finishes.
/// </summary>
public class ItemBuildTimeExt : GComponent
{
    private float m_time;

    public void SetItemInfo(PoolPartType type, float time, int pool)
    {
        m_time = time;
        y = (pool - 1) * height;
        ShowTime();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        m_time -= Time.deltaTime;
        ShowTime();
    }

    private void ShowTime()
    {
        GetChild("font_time").text = SystemTools.SystemTools.GetTimeTwoString(Mathf.Max(0, (int)m_time), ":");
    }
}
