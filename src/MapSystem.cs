using System.Collections.Generic;

/// <summary>
/// The adventure levels played (MapData: stars, passed, and m_propNum, how many of the level's
/// missions have paid out). Mission n of a level is met with n stars.
/// </summary>
public class MapSystem : Singleton<MapSystem>
{
    private List<MapData> m_data = SystemTools.SystemTools.Load("MapData", new List<MapData>());

    /// <summary>The level's record; an unplayed level has an empty one.</summary>
    public MapData GetMapData(string levelId)
    {
        return SystemTools.SystemTools.FindOrAdd(m_data, m => m.m_id == levelId, () => new MapData { m_id = levelId });
    }

    public List<challengetask> GetLevelMission(string levelId)
    {
        return ReadXml.Instance.m_challengeTask.FindAll(t => t.level_id == levelId);
    }

    /// <summary>The rewards of missions met but not yet paid, now marked paid; null when there are none.</summary>
    public List<itemInfo> SendProp()
    {
        List<itemInfo> props = new List<itemInfo>();
        foreach (MapData map in m_data)
        {
            List<challengetask> missions = GetLevelMission(map.m_id);
            for (; map.m_propNum < map.m_star && map.m_propNum < missions.Count; map.m_propNum++)
            {
                props.Add(new itemInfo(missions[map.m_propNum].item_id.ToString(), missions[map.m_propNum].taskitem_num.ToString()));
            }
        }
        if (props.Count == 0) return null;
        SystemTools.SystemTools.Save("MapData", m_data);
        return props;
    }
}
