/*
 * Draws a progress bar that trails a fish model and fires a callback when the fish's progress
 * reaches 100. SetItemInfo must run before the first frame, because OnUpdate reads the model and
 * the id every frame.
 */
using FairyGUI;
using SystemTools;
using Talvenor;
using UnityEngine;

public class ItemFishPriceExt : GComponent
{
	private GameObject m_fishModel;

	private int m_fishId;

	private VoidCallBack m_callBack;

	public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
	{
		base.ConstructFromXML(cxml);
	}

	public void SetItemInfo(int fishId, GameObject obj, VoidCallBack call)
	{
		this.m_fishModel = obj;
		this.m_fishId = fishId;
		this.m_callBack = call;
	}

	protected override void OnUpdate()
	{
		Vector3 localPosition = this.m_fishModel.transform.localPosition;
		// The bar sits left of and above the model, offset by its collider size; y is negated
		// because the UI's y axis points down.
		base.SetPosition(localPosition.x - this.m_fishModel.GetComponent<BoxCollider2D>().bounds.size.x * 30f, -localPosition.y - this.m_fishModel.GetComponent<BoxCollider2D>().bounds.size.y * 120f, 3f);
		int pregess = Singleton<FishSystem>.GetInstance().GetPregess(this.m_fishId);
		(base.GetChild("price") as GProgressBar).value = pregess;
		// Clearing the callback after it fires makes it run once, though progress stays at 100 on
		// later frames.
		if (pregess >= 100 && this.m_callBack != null)
		{
			this.m_callBack.Invoke();
			this.m_callBack = null;
		}
	}
}
