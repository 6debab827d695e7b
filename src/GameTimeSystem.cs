using System;
using UnityEngine;

/// <summary>
/// The game's clock: local-epoch seconds, as PlayerData.heartTime counts them, taken once when the
/// game started and moved on by Time.realtimeSinceStartup. Every stored time uses it.
/// </summary>
public class GameTimeSystem : Singleton<GameTimeSystem>
{
    private DateTime m_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
    private long m_startTime;

    public GameTimeSystem()
    {
        m_startTime = (long)(DateTime.Now - m_epoch).TotalSeconds - (long)Time.realtimeSinceStartup;
    }

    public long GetTime()
    {
        return m_startTime + (long)Time.realtimeSinceStartup;
    }

    /// <summary>Seconds until the daily refresh at the next local midnight.</summary>
    public int GetRefreshTime()
    {
        DateTime now = m_epoch.AddSeconds(GetTime());
        return (int)(now.Date.AddDays(1) - now).TotalSeconds;
    }

    /// <summary>Hours and minutes, e.g. 3725 gives "01:02".</summary>
    public string GetTimeString(int seconds)
    {
        return string.Format("{0:D2}:{1:D2}", seconds / 3600, seconds % 3600 / 60);
    }
}
