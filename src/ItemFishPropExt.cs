/*
 * Shows a clickable marker beside a fish model that opens FishPropPanel with that fish's props.
 * SetItemInfo binds the fish, its FishAction and a one-shot callback. OnUpdate keeps the marker
 * beside the model each frame. A click hides the marker, opens the panel with FishSystem's prop
 * list and then fires the callback.
 */
using System.Collections.Generic;
using FairyGUI;
using SystemTools;
using Talvenor;
using UnityEngine;

public class ItemFishPropExt : GComponent
{
	private GLoader m_box;

	private int m_fishId;

	private GameObject m_fishModel;

	private FishAction m_action;

	private VoidCallBack m_callBack;

	public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
	{
		base.ConstructFromXML(cxml);
		this.m_box = base.GetChild("zzq_bx").asLoader;
		base.onClick.Add(new EventCallback0(this.OnItemClick));
	}

	public void SetItemInfo(int fishId, GameObject obj, VoidCallBack call)
	{
		this.m_fishId = fishId;
		this.m_fishModel = obj;
		this.m_callBack = call;
		// The model must carry a FishAction and a BoxCollider2D, because OnUpdate reads both every
		// frame.
		this.m_action = this.m_fishModel.transform.GetComponent<FishAction>();
	}

	private void OnItemClick()
	{
		Debug.Log("PropClick");
		base.visible = false;
		List<itemInfo> fishProp = Singleton<FishSystem>.GetInstance().GetFishProp(this.m_fishId);
		for (int i = 0; i < fishProp.Count; i++)
		{
			Debug.Log(fishProp[i].itemid);
		}
		FishPropPanel fishPropPanel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -3f);
		fishPropPanel.SetProp(fishProp);
		if (this.m_callBack != null)
		{
			this.m_callBack.Invoke();
			this.m_callBack = null;
		}
	}

	protected override void OnUpdate()
	{
		// The marker goes on the side given by m_right, offset by 60 collider widths; scaleX -1
		// mirrors it when it sits on the left.
		if (this.m_action.m_right)
		{
			base.SetPosition(this.m_fishModel.transform.localPosition.x + this.m_fishModel.GetComponent<BoxCollider2D>().bounds.size.x * 60f, -this.m_fishModel.transform.localPosition.y - this.m_fishModel.GetComponent<BoxCollider2D>().bounds.size.y * 120f, 0f);
			base.scaleX = 1f;
		}
		else
		{
			base.SetPosition(this.m_fishModel.transform.localPosition.x - this.m_fishModel.GetComponent<BoxCollider2D>().bounds.size.x * 60f, -this.m_fishModel.transform.localPosition.y - this.m_fishModel.GetComponent<BoxCollider2D>().bounds.size.y * 120f, 0f);
			base.scaleX = -1f;
		}
	}
}
