using System.Collections.Generic;

/// <summary>
/// The fish (FishData: owned, level) and their output cycles (FishTimeData: when each began). A
/// cycle lasts output_count hours; a level-up costs res_count gold and items_count of the level's
/// item, or as many tool clips.
/// </summary>
public class FishSystem : Singleton<FishSystem>
{
    private List<FishData> m_fish = SystemTools.SystemTools.Load("FishData", new List<FishData>());

    private List<FishTimeData> m_time = SystemTools.SystemTools.Load("FishTimeData", new List<FishTimeData>());

    /// <summary>The screen showing each fish's full cycle (the farm's drops or the tank's bubble) until a tap collects it.</summary>
    private Dictionary<int, UnityEngine.Object> m_shown = new Dictionary<int, UnityEngine.Object>();

    public bool GetHaveFish()
    {
        return m_fish.Exists(f => f.m_have);
    }

    public bool HaveFishCanLevelUp()
    {
        return m_fish.Exists(f => f.m_have && !FishMax(f.m_fishId) && FishLevelUpMoneyIsEnough(f.m_fishId) && FishCanLevelUp(f.m_fishId, false));
    }

    public FishData GetFishData(int fishId)
    {
        return SystemTools.SystemTools.FindOrAdd(m_fish, f => f.m_fishId == fishId, () => new FishData(fishId, false));
    }

    /// <summary>The fish's row for level lv; null past its last level.</summary>
    public aquatic_level GetLevelInfo(int fishId, int lv)
    {
        return ReadXml.Instance.m_aquaticLevel.Find(r => r.aquatic_id == fishId && r.lv == lv);
    }

    public aquatic_level GetLevelUpInfo(int fishId)
    {
        return GetLevelInfo(fishId, GetFishData(fishId).m_lv);
    }

    /// <summary>Seconds since the fish's output cycle began; the first call begins it.</summary>
    public long GetFishTime(int fishId)
    {
        FishTimeData time = m_time.Find(t => t.m_fishId == fishId);
        if (time == null)
        {
            SetTimeData(fishId);
            return 0;
        }
        return GameTimeSystem.GetInstance().GetTime() - time.m_startTime;
    }

    /// <summary>The output cycle's progress in percent, at most 100.</summary>
    public int GetPregess(int fishId)
    {
        return (int)System.Math.Min(100, GetFishTime(fishId) * 100 / (GetLevelUpInfo(fishId).output_count * 3600));
    }

    /// <summary>
    /// Whether the screen may show the fish's full cycle: once, while no other screen that still
    /// exists shows it.
    /// </summary>
    public bool ShowFishProp(int fishId, UnityEngine.Object screen)
    {
        if (GetPregess(fishId) < 100 || (m_shown.TryGetValue(fishId, out UnityEngine.Object shown) && shown != null))
            return false;
        m_shown[fishId] = screen;
        return true;
    }

    /// <summary>The cycle's output (FISH_OUTPUT_NUM per level of each output item); a new cycle begins unless newCycle is false.</summary>
    public List<itemInfo> GetFishProp(int fishId, bool newCycle = true)
    {
        List<itemInfo> props = new List<itemInfo>();
        string num = (GameDefine.FISH_OUTPUT_NUM * GetFishData(fishId).m_lv).ToString();
        foreach (string item in ReadXml.Instance.m_fishInfo[fishId].output_item.Split(';'))
        {
            props.Add(new itemInfo(item, num));
        }
        if (newCycle)
            SetTimeData(fishId);
        return props;
    }

    /// <summary>Begins a new output cycle now.</summary>
    public void SetTimeData(int fishId)
    {
        m_shown.Remove(fishId);
        long now = GameTimeSystem.GetInstance().GetTime();
        SystemTools.SystemTools.FindOrAdd(m_time, t => t.m_fishId == fishId, () => new FishTimeData(now, fishId)).m_startTime = now;
        SystemTools.SystemTools.Save("FishTimeData", m_time);
    }

    public bool FishLevelUpMoneyIsEnough(int fishId)
    {
        return SystemTools.SystemTools.MoneyEnough(MoneyType.GOLD, GetLevelUpInfo(fishId).res_count);
    }

    /// <summary>Whether there are enough level-up items, or tool clips when withToolClip.</summary>
    public bool FishCanLevelUp(int fishId, bool withToolClip)
    {
        aquatic_level info = GetLevelUpInfo(fishId);
        ItemSystem items = Singleton<ItemSystem>.GetInstance();
        return (withToolClip ? items.ToolClip : items.GetItemData(info.levelup_items).m_haveNum) >= info.items_count;
    }

    public bool FishMax(int fishId)
    {
        return GetFishData(fishId).m_lv >= ReadXml.Instance.m_fishInfo[fishId].lv_max;
    }

    public void FishLevelUp(int fishId)
    {
        LevelUp(fishId, GetLevelUpInfo(fishId).levelup_items);
    }

    public void LevelUpWithToolClip(int fishId)
    {
        LevelUp(fishId, GameDefine.TOOL_CLIP_ID);
    }

    /// <summary>Pays res_count gold and items_count of payItem, then raises the level.</summary>
    private void LevelUp(int fishId, int payItem)
    {
        aquatic_level info = GetLevelUpInfo(fishId);
        ItemSystem items = Singleton<ItemSystem>.GetInstance();
        items.GoldCount -= info.res_count;
        items.PlusItem(payItem, -info.items_count);
        GetFishData(fishId).m_lv++;
        SystemTools.SystemTools.Save("FishData", m_fish);
    }
}
