using System.Collections.Generic;

/// <summary>
/// Chests: the mission chests waiting (BoxData; the first is open while its countdown runs), the
/// free chest's cooldown and the diamond chest. Opening returns the rewards without granting them.
/// </summary>
public class BoxSystem : Singleton<BoxSystem>
{
    private class BoxSave
    {
        /// <summary>A new player has one mission chest waiting.</summary>
        public List<BoxData> m_box = new List<BoxData> { new BoxData(BoxType.MISSION) };
        public long m_missionTime;
        public long m_freeTime;
    }

    private BoxSave m_data = SystemTools.SystemTools.Load("BoxData", new BoxSave());

    private void Save()
    {
        SystemTools.SystemTools.Save("BoxData", m_data);
    }

    public int DiamondBoxPrice()
    {
        return GameDefine.DIAMOND_BOX_PRICE;
    }

    public int GetMissionBox()
    {
        return m_data.m_box.Count;
    }

    public bool GetOpeningBox()
    {
        return m_data.m_box.Count > 0 && m_data.m_box[0].m_open;
    }

    /// <summary>Seconds left on the mission or free chest's timer; 0 or less when it has run out.</summary>
    public long GetBoxTime(BoxType type)
    {
        return (type == BoxType.FREE ? m_data.m_freeTime : m_data.m_missionTime) - GameTimeSystem.GetInstance().GetTime();
    }

    /// <summary>Gold to open the running mission chest now: BOX_SKIP_GOLD per second left.</summary>
    public int GetMoney()
    {
        return (int)System.Math.Max(0, GetBoxTime(BoxType.MISSION)) * GameDefine.BOX_SKIP_GOLD;
    }

    public void CountDownMissionBox()
    {
        m_data.m_box[0].m_open = true;
        m_data.m_missionTime = GameTimeSystem.GetInstance().GetTime() + GameDefine.MISSION_BOX_TIME;
        Save();
    }

    public List<random_item> OpenMissionBox()
    {
        m_data.m_box.RemoveAt(0);
        Save();
        return GetRewards(BoxType.MISSION);
    }

    public List<random_item> OpenBoxWithMoney()
    {
        Singleton<ItemSystem>.GetInstance().GoldCount -= GetMoney();
        return OpenMissionBox();
    }

    public List<random_item> OpenDiamondBox()
    {
        Singleton<ItemSystem>.GetInstance().DiamondCount -= DiamondBoxPrice();
        return GetRewards(BoxType.DIAMOND);
    }

    /// <summary>Opens the free chest and starts its cooldown.</summary>
    public List<random_item> OpenFreeBox()
    {
        m_data.m_freeTime = GameTimeSystem.GetInstance().GetTime() + GameDefine.FREE_BOX_TIME;
        Save();
        return GetRewards(BoxType.FREE);
    }

    public bool FreeBoxCanOpen()
    {
        return GetBoxTime(BoxType.FREE) <= 0;
    }

    /// <summary>Every reward listed for that kind of chest.</summary>
    private static List<random_item> GetRewards(BoxType type)
    {
        return ReadXml.Instance.m_randomItem.FindAll(r => r.box_type == type);
    }
}
