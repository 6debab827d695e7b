using FairyGUI;
using UnityEngine;

/// <summary>
/// A diamond a visitor dropped, kept over its place in the farm; a tap collects it and forgets the
/// saved place.
/// </summary>
public class ItemRoleDiamondExt : GComponent
{
	private Vector3 m_pos;

	private Camera m_gameCamera;

	public void SetInfo(Vector3 pos)
	{
		this.m_pos = pos;
		this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
		base.onClick.Add(new EventCallback0(this.OnItemClick));
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		Vector3 screen = this.m_gameCamera.WorldToScreenPoint(this.m_pos);
		base.SetPosition(screen.x / Screen.width * 720f - base.width / 2f, 1280f - screen.y / Screen.height * 1280f - base.height, 0f);
	}

	private void OnItemClick()
	{
		AudioManager.Instance.Play(116);
		Singleton<ItemSystem>.GetInstance().PlusItem(GameDefine.DIAMOND_ID, 1);
		Singleton<PlayerInfoSystem>.GetInstance().RemoveDiamond(this.m_pos);
		base.Dispose();
	}
}
