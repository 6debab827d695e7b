using System.Collections.Generic;
using FairyGUI;

/// <summary>
/// Item counts (ItemData), gold (102) and diamonds (101) among them. Saved on every change; gold
/// and diamond changes call their listeners, and a new listener is called at once for the count now.
/// </summary>
public class ItemSystem : Singleton<ItemSystem>
{
    private List<ItemData> m_data = SystemTools.SystemTools.Load("ItemData", new List<ItemData>());

    private SystemTools.VoidCallBack m_goldEvent;

    private SystemTools.VoidCallBack m_diamondEvent;

    public int GoldCount
    {
        get { return GetItemData(GameDefine.GOLD_ID).m_haveNum; }
        set { SetCount(GameDefine.GOLD_ID, value, m_goldEvent); }
    }

    public int DiamondCount
    {
        get { return GetItemData(GameDefine.DIAMOND_ID).m_haveNum; }
        set { SetCount(GameDefine.DIAMOND_ID, value, m_diamondEvent); }
    }

    public int ToolClip
    {
        get { return GetItemData(GameDefine.TOOL_CLIP_ID).m_haveNum; }
    }

    private void SetCount(int itemId, int count, SystemTools.VoidCallBack call)
    {
        GetItemData(itemId).m_haveNum = count;
        SystemTools.SystemTools.Save("ItemData", m_data);
        if (call != null) call();
    }

    public void AddGoldCountEvent(SystemTools.VoidCallBack call)
    {
        m_goldEvent += call;
        call();
    }

    public void RemoveGoldCountEvent(SystemTools.VoidCallBack call)
    {
        m_goldEvent -= call;
    }

    public void AddDiamondCountEvent(SystemTools.VoidCallBack call)
    {
        m_diamondEvent += call;
        call();
    }

    public void RemoveDiamondCountEvent(SystemTools.VoidCallBack call)
    {
        m_diamondEvent -= call;
    }

    /// <summary>The item's entry; an item never owned has one with 0.</summary>
    public ItemData GetItemData(int itemId)
    {
        return SystemTools.SystemTools.FindOrAdd(m_data, d => d.m_itemId == itemId, () => new ItemData(itemId, 0));
    }

    /// <summary>Adds count of the item (a negative count takes some away).</summary>
    public void PlusItem(int itemId, int count)
    {
        SetCount(itemId, GetItemData(itemId).m_haveNum + count,
            itemId == GameDefine.GOLD_ID ? m_goldEvent : itemId == GameDefine.DIAMOND_ID ? m_diamondEvent : null);
    }

    public Game_Item GetItemInfo(int itemId)
    {
        return ReadXml.Instance.m_GameItem[itemId];
    }

    /// <summary>The item's icon URL in package Main.</summary>
    public string GetItemIcon(int itemId)
    {
        return UIPackage.GetItemURL("Main", GetItemInfo(itemId).item_icon);
    }
}
