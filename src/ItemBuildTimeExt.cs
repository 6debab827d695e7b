using FairyGUI;
using UnityEngine;

/// <summary>
/// Countdown of a build in progress, one row per pool; FishMainPanel makes them anew whenever a
/// build starts or finishes.
/// </summary>
public class ItemBuildTimeExt : GComponent
{
	private GObject m_fontTime;

	private float m_time;

	public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
	{
		base.ConstructFromXML(cxml);
		this.m_fontTime = base.GetChild("font_time");
	}

	public void SetItemInfo(PoolPartType type, float time, int pool)
	{
		this.m_time = time;
		base.y = (pool - 1) * base.height;
		this.ShowTime();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		this.m_time -= Time.deltaTime;
		this.ShowTime();
	}

	private void ShowTime()
	{
		this.m_fontTime.text = SystemTools.SystemTools.GetTimeTwoString(Mathf.Max(0, (int)this.m_time), ":");
	}
}
