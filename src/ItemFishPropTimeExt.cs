/*
 * Clock that hovers over a fish object and fills with the fish's production time. Each frame the
 * fill is fishTime*100/(output_count*3600); output_count 2 and fishTime 1800 give 25. The position
 * is recomputed from the current screen size with fixed -20 and -140 offsets.
 */
using FairyGUI;
using Talvenor.FishBox;
using UnityEngine;

public class ItemFishPropTimeExt : UI_con_clock
{
	private GameObject m_obj;

	private Camera m_gameCamera;

	private int m_fishId;

	public override void ConstructFromXML(FairyGUI.Utils.XML xml)
	{
		base.ConstructFromXML(xml);
	}

	public void SetItemInfo(GameObject obj, int fishId)
	{
		this.m_fishId = fishId;
		this.m_obj = obj;
		this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		float fishTime = Singleton<FishSystem>.GetInstance().GetFishTime(this.m_fishId);
		aquatic_level levelUpInfo = Singleton<FishSystem>.GetInstance().GetLevelUpInfo(this.m_fishId);
		this.m_clock.value = fishTime * 100f / (levelUpInfo.output_count * 3600f);
		Vector3 vector = this.m_gameCamera.WorldToScreenPoint(this.m_obj.transform.position);
		this.displayObject.SetPosition(vector.x / Screen.width * 720f - 20f, (Screen.height - vector.y) / Screen.height * 1280f - 140f, 0f);
	}
}
