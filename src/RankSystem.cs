using System.Collections.Generic;
using Sdk;

/// <summary>One row of the leaderboard; uid is -1 on the player's own row while unranked.</summary>
public class PlayerRankData
{
    public int uid;
    public int rank;
    public int scores;
    public string name;
}

/// <summary>The leaderboard rows fetched last, the player's own row last.</summary>
public class RankData
{
    public List<PlayerRankData> m_allData = new List<PlayerRankData>();
}

/// <summary>
/// Talks to the leaderboard server: uploads the player's top score and fills the one RankData in
/// place with a ranked slice.
/// </summary>
public class RankSystem : Singleton<RankSystem>
{
    private RankData m_data = new RankData();

    private SystemTools.VoidCallBack m_success;

    private SystemTools.VoidCallBack m_fail;

    private int m_start;

    private int m_count;

    public static RankSystem Instance
    {
        get { return GetInstance(); }
    }

    public RankData GetObjData
    {
        get { return m_data; }
    }

    /// <summary>The callbacks of the next fetch.</summary>
    public void SetCallBack(SystemTools.VoidCallBack success, SystemTools.VoidCallBack fail)
    {
        m_success = success;
        m_fail = fail;
    }

    /// <summary>Uploads the player's top score (once there is one), then fetches count rows from rank start.</summary>
    public void GetRankData(int start, int count)
    {
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        if (player.TopScore > 0)
        {
            Leaderboard.Upload(GameDefine.RANK_UID, player.PlayerName, player.TopScore);
        }
        m_start = start;
        m_count = count;
        if (!Fetch())
        {
            m_fail();
            return;
        }
        m_success();
    }

    /// <summary>Uploads made-up players until the board has RANK_ROWS, then fetches again.</summary>
    public void UploadJiaData()
    {
        while (Leaderboard.Count < GameDefine.RANK_ROWS)
        {
            int uid = Leaderboard.Count + 1;
            Leaderboard.Upload(uid, "玩家" + uid, UnityEngine.Random.Range(1, 1000));
        }
        Fetch();
    }

    /// <summary>Fills the rows from the server; false when the fetch failed.</summary>
    private bool Fetch()
    {
        List<Leaderboard.Entry> entries = Leaderboard.Fetch(m_start, m_count);
        if (entries == null)
        {
            return false;
        }
        List<PlayerRankData> rows = m_data.m_allData;
        rows.Clear();
        foreach (Leaderboard.Entry entry in entries)
        {
            rows.Add(new PlayerRankData { uid = entry.uid, rank = m_start + rows.Count + 1, scores = entry.score, name = entry.name });
        }
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        int rank = Leaderboard.RankOf(GameDefine.RANK_UID);
        rows.Add(new PlayerRankData { uid = rank < 0 ? -1 : GameDefine.RANK_UID, rank = rank, scores = player.TopScore, name = player.PlayerName });
        return true;
    }
}
