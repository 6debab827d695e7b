using System.Collections.Generic;

/// <summary>The roles owned (RoleData; have counts copies). The role in use starts owned.</summary>
public class RoleSystem : Singleton<RoleSystem>
{
    private List<RoleData> m_data = SystemTools.SystemTools.Load("RoleData",
        new List<RoleData> { new RoleData(Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole(), 1) });

    public role GetRoleInfo(int roleId)
    {
        return ReadXml.Instance.m_Role[roleId];
    }

    public RoleData GetRoleData(int roleId)
    {
        return SystemTools.SystemTools.FindOrAdd(m_data, r => r.role_id == roleId, () => new RoleData(roleId));
    }

    public bool RoleIsHave(int roleId)
    {
        return GetRoleData(roleId).have > 0;
    }

    /// <summary>Adds a copy of the role.</summary>
    public void AddRole(int roleId)
    {
        GetRoleData(roleId).have++;
        SystemTools.SystemTools.Save("RoleData", m_data);
    }

    /// <summary>Counts a level started with the role in use.</summary>
    public void SetUsingNum()
    {
        GetRoleData(Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole()).m_usingNum++;
        SystemTools.SystemTools.Save("RoleData", m_data);
    }

    /// <summary>The role building's sign: an owned role other than the one in use.</summary>
    public bool ShowSign()
    {
        int usingRole = Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole();
        return m_data.Exists(r => r.have > 0 && r.role_id != usingRole);
    }
}
