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
        m_pos = pos;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        onClick.Add(OnItemClick);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        Vector3 screen = m_gameCamera.WorldToScreenPoint(m_pos);
        SetPosition(screen.x / Screen.width * 720f - width / 2f, 1280f - screen.y / Screen.height * 1280f - height, 0f);
    }

    private void OnItemClick()
    {
        AudioManager.Instance.Play(116);
        Singleton<ItemSystem>.GetInstance().PlusItem(GameDefine.DIAMOND_ID, 1);
        Singleton<PlayerInfoSystem>.GetInstance().RemoveDiamond(m_pos);
        Dispose();
    }
}
