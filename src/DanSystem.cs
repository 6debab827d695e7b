using System;
using System.Collections.Generic;

/// <summary>
/// Ranked stars and tiers (DanData). The tiers of the Dan table follow each other, each holding
/// need_Stars stars; the first star past a full tier opens the next. A season lasts
/// DAN_SEASON_TIME from its start (time): its reset takes the stars to 0 and keeps the stars it
/// ended with (m_passStars) until that tier's reward is claimed.
/// </summary>
public class DanSystem : Singleton<DanSystem>
{
    private DanData m_data = SystemTools.SystemTools.Load("DanData", new DanData());

    private void Save()
    {
        SystemTools.SystemTools.Save("DanData", m_data);
    }

    /// <summary>The row index of the tier for stars, and the stars lit in it.</summary>
    private static int GetDan(int stars, out int lit)
    {
        List<Dan> dans = ReadXml.Instance.m_dan;
        int i = 0;
        while (stars > dans[i].need_Stars && i < dans.Count - 1)
        {
            stars -= dans[i].need_Stars;
            i++;
        }
        lit = Math.Min(stars, dans[i].need_Stars);
        return i;
    }

    /// <summary>The current tier's row; the same object while the tier stays.</summary>
    public Dan GetNowDan()
    {
        return ReadXml.Instance.m_dan[GetDan(m_data.m_stars, out _)];
    }

    public int GetStarNum()
    {
        return m_data.m_stars;
    }

    /// <summary>A win adds a star and records the tier reached; a loss takes one, down to 0.</summary>
    public void StarNum(bool win)
    {
        m_data.m_stars = Math.Max(0, m_data.m_stars + (win ? 1 : -1));
        Save();
        if (win) Singleton<PlayerInfoSystem>.GetInstance().UnlockDan(GetNowDan().dan_type);
    }

    /// <summary>Stars lit in the current tier.</summary>
    public int LightStar()
    {
        GetDan(m_data.m_stars, out int lit);
        return lit;
    }

    public long GetClearDanTime()
    {
        return (long)m_data.time + GameDefine.DAN_SEASON_TIME;
    }

    /// <summary>Ends the season: its stars wait for their tier's reward, and a new season starts now.</summary>
    public void ClearDan()
    {
        m_data.m_passStars = m_data.m_stars;
        m_data.m_stars = 0;
        m_data.time = (int)GameTimeSystem.GetInstance().GetTime();
        Save();
    }

    public bool CanGetProp()
    {
        return m_data.m_passStars > 0;
    }

    /// <summary>The tier the last season ended in.</summary>
    public Dan GetLastDan()
    {
        return ReadXml.Instance.m_dan[GetDan(m_data.m_passStars, out _)];
    }

    /// <summary>Claims the last season's tier reward: propCount of its prop_id.</summary>
    public List<itemInfo> GetDanProp()
    {
        Dan dan = GetLastDan();
        m_data.m_passStars = 0;
        Save();
        return new List<itemInfo> { new itemInfo(dan.prop_id.ToString(), dan.propCount.ToString()) };
    }
}
