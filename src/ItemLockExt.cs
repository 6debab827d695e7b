/*
 * Lock marker for a pool, placed from the pool's levelUp_pos point like the upgrade marker but
 * centred horizontally. One SetItemInfo overload picks the lock icon by PoolType, the other by
 * DanType. Both store the pool info, find GameCamera, play t0 and position the marker once.
 */
using System;
using FairyGUI;
using Talvenor.Cover;
using UnityEngine;

public class ItemLockExt : UI_yc_tb_main
{
	private PoolInfo m_info;

	private Camera m_gameCamera;

	private int m_screeny;

	private int m_screenx;

	public PoolType m_poolType;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
		this.m_screeny = Screen.height;
		this.m_screenx = Screen.width;
	}

	public void SetItemInfo(PoolInfo info, PoolType type)
	{
		this.m_info = info;
		this.m_poolType = type;
		this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
		this.m_t0.Play();
		this.SetPos();
		// Only pool types two and three change the icon; other types keep whatever m_zzq_01
		// already shows.
		if (type == PoolType.two)
		{
			this.m_zzq_01.url = UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_01");
		}
		else if (type == PoolType.three)
		{
			this.m_zzq_01.url = UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_02");
		}
	}

	public void SetItemInfo(PoolInfo info, DanType type)
	{
		this.m_info = info;
		this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
		this.m_t0.Play();
		this.SetPos();
		string iconName = string.Empty;
		switch (type)
		{
		case DanType.QT:
			break;
		case DanType.BY:
			iconName = "yc_tb_jiesuo_03";
			break;
		case DanType.HJ:
			iconName = "yc_tb_jiesuo_01";
			break;
		case DanType.ZS:
			iconName = "yc_tb_jiesuo_04";
			break;
		case DanType.WZ:
			iconName = "yc_tb_jiesuo_02";
			break;
		}
		this.m_zzq_01.url = UIPackage.GetItemURL("Cover", iconName);
	}

	public void SetPos()
	{
		if (this.m_gameCamera != null)
		{
			string[] coords = this.m_info.levelUp_pos.Split(new char[]
			{
				','
			});
			Vector3 vector = this.m_gameCamera.WorldToScreenPoint(new Vector3(float.Parse(coords[0]), float.Parse(coords[1]), float.Parse(coords[2])));
			vector = new Vector3(vector.x / this.m_screenx * 720f, vector.y / this.m_screeny * 1280f, vector.z);
			// Subtracting half the width centres the marker on the point. A scaled point (400,
			// 700) with width 100 and height 60 gives (350, 520).
			base.displayObject.SetPosition(vector.x - base.width / 2f, 1280f - vector.y - base.height, vector.z);
		}
	}
}
