using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's record (PlayerData): hearts, hammers, level, visits, trial offers and the tiers
/// reached. Saved on every change; hearts and hammers call their listeners when they change.
/// </summary>
public class PlayerInfoSystem : Singleton<PlayerInfoSystem>
{
    private PlayerData m_data = SystemTools.SystemTools.Load("PlayerData", new PlayerData());

    private SystemTools.VoidCallBack m_heartCall;

    private SystemTools.VoidCallBack m_hammerCall;

    public LevelPassType LevelType { get; set; }

    /// <summary>The trial role and boat of the next ranked match.</summary>
    public int TryRoleId { get; set; }
    public int TryMotorId { get; set; }

    private void Save()
    {
        SystemTools.SystemTools.Save("PlayerData", m_data);
    }

    /// <summary>
    /// Adds the hearts earned since heartTime, one per HEART_TIME, up to HEART_MAX; heartTime
    /// moves on by the time used.
    /// </summary>
    public void PlusHeart()
    {
        int earned = (int)((GameTimeSystem.GetInstance().GetTime() - m_data.heartTime) / GameDefine.HEART_TIME);
        if (HeartIsMax() || earned <= 0) return;
        m_data.heartTime += earned * GameDefine.HEART_TIME;
        HeartNum = Math.Min(GameDefine.HEART_MAX, m_data.heartNum + earned);
    }

    /// <summary>Seconds until the next heart.</summary>
    public int GetHeartTime()
    {
        return (int)(m_data.heartTime + GameDefine.HEART_TIME - GameTimeSystem.GetInstance().GetTime());
    }

    public bool HeartIsMax()
    {
        return m_data.heartNum >= GameDefine.HEART_MAX;
    }

    public void ResetHeartTime()
    {
        m_data.heartTime = GameTimeSystem.GetInstance().GetTime();
        Save();
    }

    public int HeartNum
    {
        get { return m_data.heartNum; }
        set
        {
            m_data.heartNum = value;
            Save();
            if (m_heartCall != null) m_heartCall();
        }
    }

    public void AddHeartCall(SystemTools.VoidCallBack call)
    {
        m_heartCall += call;
    }

    public void RemoveHeartCall(SystemTools.VoidCallBack call)
    {
        m_heartCall -= call;
    }

    public int HammerNum
    {
        get { return m_data.hammerNum; }
        set
        {
            m_data.hammerNum = value;
            Save();
            if (m_hammerCall != null) m_hammerCall();
        }
    }

    public void AddHammerCall(SystemTools.VoidCallBack call)
    {
        m_hammerCall += call;
    }

    public void RemoveHammerCall(SystemTools.VoidCallBack call)
    {
        m_hammerCall -= call;
    }

    public int LevelNum
    {
        get { return m_data.levelNum; }
    }

    public string PlayerName
    {
        get { return m_data.playerName; }
    }

    public long VisitTime
    {
        get { return m_data.visitTime; }
        set
        {
            m_data.visitTime = value;
            Save();
        }
    }

    public bool IsVip
    {
        get { return m_data.isVip; }
    }

    public bool IsYin
    {
        get { return m_data.isYin; }
    }

    public bool IsGold
    {
        get { return m_data.isGold; }
    }

    public bool IsDiamond
    {
        get { return m_data.isDiamond; }
    }

    public bool IsKing
    {
        get { return m_data.isKing; }
    }

    /// <summary>Records that a tier was reached; the flags of it and the tiers below stay set for good.</summary>
    public void UnlockDan(DanType dan)
    {
        m_data.isYin |= dan >= DanType.BY;
        m_data.isGold |= dan >= DanType.HJ;
        m_data.isDiamond |= dan >= DanType.ZS;
        m_data.isKing |= dan >= DanType.WZ;
        Save();
    }

    /// <summary>Saves the spot of a visitor's diamond lying on the farm.</summary>
    public void AddDiamond(Vector3 pos)
    {
        m_data.m_diamondPos.Add(new threeValue(pos.x, pos.y, pos.z));
        Save();
    }

    public List<threeValue> GetAllDiamond()
    {
        return m_data.m_diamondPos;
    }

    /// <summary>Forgets the saved spot of a diamond that was collected.</summary>
    public void RemoveDiamond(Vector3 pos)
    {
        m_data.m_diamondPos.Remove(m_data.m_diamondPos.Find(d => d.m_x == pos.x && d.m_y == pos.y && d.m_z == pos.z));
        Save();
    }

    /// <summary>Ranked results counted so far.</summary>
    public int PlayTime
    {
        get { return m_data.playTime; }
        set
        {
            m_data.playTime = value;
            Save();
        }
    }

    public bool TryTalvenor
    {
        get { return m_data.tryTalvenor; }
        set
        {
            m_data.tryTalvenor = value;
            Save();
        }
    }

    public bool TryAngle
    {
        get { return m_data.tryAngle; }
        set
        {
            m_data.tryAngle = value;
            Save();
        }
    }

    public int TopScore
    {
        get { return m_data.topScore; }
    }

    public int GetUsingRole()
    {
        return m_data.usingRoleId;
    }

    public int GetUsingMotor()
    {
        return m_data.usingMotorId;
    }
}
