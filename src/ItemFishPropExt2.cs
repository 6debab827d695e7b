/*
 * Pickup icon for an item a fish produced, pinned over a random spot in the fish's pool.
 * SetItemInfo picks that spot by pool type and turns on tracking, and each frame OnUpdate projects
 * it through GameCamera into the 720x1280 UI space. A click credits the item, restarts the fish's
 * timer through FishSystem, freezes the icon and plays an explosion effect. The icon is disposed
 * when the t1 transition ends.
 */
using System;
using FairyGUI;
using SystemTools;
using Talvenor.Cover;
using UnityEngine;

public class ItemFishPropExt2 : UI_yc_tb
{
	private itemInfo m_info;

	private Camera m_gameCamera;

	private int m_screeny;

	private int m_screenx;

	private Vector3 m_pos;

	private int m_fishId;

	private bool m_refPos;

	private bool m_isClick;

	private float m_time;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
		// Screen size is read once here, so OnUpdate's scaling assumes the resolution stays the
		// same afterwards.
		this.m_screeny = Screen.height;
		this.m_screenx = Screen.width;
	}

	public void SetItemInfo(itemInfo info, PoolType type, int fishId)
	{
		this.m_fishId = fishId;
		this.m_info = info;
		this.m_t0.Play();
		Game_Item game_Item = ReadXml.Instance.m_GameItem[info.itemid];
		this.m_zzq_01.url = UIPackage.GetItemURL("Main", game_Item.item_icon);
		switch (type)
		{
		case PoolType.one:
			this.m_pos = new Vector3(UnityEngine.Random.Range(-99f, -90f), 0f, UnityEngine.Random.Range(2.4f, 6.6f));
			break;
		case PoolType.two:
			this.m_pos = new Vector3(UnityEngine.Random.Range(-99f, -90f), 0f, UnityEngine.Random.Range(-23.6f, -19.4f));
			break;
		case PoolType.three:
			// PoolType.three leaves m_pos unchanged, which is the zero vector for a new icon.
			break;
		}
		base.onClick.Add(new EventCallback0(this.OnItemClick));
		this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
		this.m_refPos = true;
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		if (this.m_refPos)
		{
			Vector3 vector = this.m_gameCamera.WorldToScreenPoint(this.m_pos);
			// On a 1080x1920 screen a projected point (540, 960) maps to (360, 640). The next line
			// flips y, since screen space starts at the bottom and the UI at the top, and places
			// the icon at (410 - width, 640 - height).
			vector = new Vector3(vector.x / this.m_screenx * 720f, vector.y / this.m_screeny * 1280f, vector.z);
			base.SetPosition(vector.x - base.width + 50f, 1280f - vector.y - base.height, 0f);
		}
		if (this.m_isClick)
		{
			this.m_time += Time.deltaTime;
		}
	}

	private void OnItemClick()
	{
		AudioManager.Instance.Play(116);
		// The handler unbinds itself, so a second click cannot credit the item again.
		base.onClick.Remove(new EventCallback0(this.OnItemClick));
		this.m_isClick = true;
		Singleton<ItemSystem>.GetInstance().PlusItem(this.m_info.itemid, this.m_info.itemnum);
		Singleton<FishSystem>.GetInstance().SetTimeData(this.m_fishId);
		this.m_refPos = false;
		this.m_t1.Play(new PlayCompleteCallback(this.DestroyObj));
		GameObject effectObject = SystemTools.SystemTools.GetEffectObject("effect_zha");
		GoWrapper displayObject = new GoWrapper(effectObject);
		this.m_eff.SetNativeObject(displayObject);
	}

	private void DestroyObj()
	{
		this.Dispose();
	}
}
