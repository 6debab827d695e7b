using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The three pools' builds (PoolLevelUpData): the next step (m_upNum), builds in progress with
/// their end times, and the part levels that finished builds raise.
/// </summary>
public class PoolLevelUpSystem : Singleton<PoolLevelUpSystem>
{
    private List<PoolLevelUpData> m_data = SystemTools.SystemTools.Load("PoolLevelUpData", new List<PoolLevelUpData>
    {
        new PoolLevelUpData { m_poolId = 1 }, new PoolLevelUpData { m_poolId = 2 }, new PoolLevelUpData { m_poolId = 3 }
    });

    private void Save()
    {
        SystemTools.SystemTools.Save("PoolLevelUpData", m_data);
    }

    /// <summary>Pools one, two and three, in that order.</summary>
    public List<PoolLevelUpData> GetLevelUpData()
    {
        return m_data;
    }

    public PoolLevelUpData GetPoolData(int poolId)
    {
        return m_data[poolId - 1];
    }

    /// <summary>Whether every build step of the pool has been started.</summary>
    public bool PoolIsOpen(int poolId)
    {
        int upNum = GetPoolData(poolId).m_upNum;
        return !ReadXml.Instance.m_poolInfo.Exists(r => r.pool_id == poolId && r.up_num >= upNum);
    }

    public bool PoolPathIsUp(int poolId)
    {
        return GetPoolData(poolId).pathLv >= 0;
    }

    /// <summary>Visitors come to a pool once a build there has finished.</summary>
    public bool PoolCanVisit(int poolId)
    {
        return !GetPoolData(poolId).isLock;
    }

    /// <summary>Builds finished and reported by BuildIsLevelUpFinish.</summary>
    public int GetBuildNum()
    {
        return m_data.Sum(p => p.m_upNum - 1 - p.m_levelUpData.Count);
    }

    /// <summary>Starts the build step: it ends build_time seconds from now, and the pool's next step comes up.</summary>
    public void LevelUpPool(PoolInfo info)
    {
        PoolLevelUpData pool = GetPoolData(info.pool_id);
        pool.m_levelUpData.Add(new LevelUpPartData(PoolInfo.GetPartType(info.up_point), (int)info.build_time, info.levelUp_pos, info.model_name));
        pool.m_upNum++;
        Save();
    }

    /// <summary>
    /// The positions of the builds whose time is up. They are taken off the list, raise their
    /// part's level and open the pool to visitors.
    /// </summary>
    public List<string> BuildIsLevelUpFinish()
    {
        List<string> finished = new List<string>();
        long now = GameTimeSystem.GetInstance().GetTime();
        foreach (PoolLevelUpData pool in m_data)
        {
            foreach (LevelUpPartData part in pool.m_levelUpData.FindAll(p => p.m_serTime <= now))
            {
                finished.Add(part.m_pos);
                pool.RemoveItem(part.m_type);
                pool.isLock = false;
                switch (part.m_type)
                {
                    case PoolPartType.path: pool.pathLv++; break;
                    case PoolPartType.dressA: pool.dressALv++; break;
                    case PoolPartType.dressB: pool.dressBLv++; break;
                    case PoolPartType.fishPool: pool.fishPoolLv++; break;
                    case PoolPartType.filter: pool.filterLv++; break;
                    case PoolPartType.water: pool.waterLv++; break;
                    default: pool.poolLv++; break;
                }
            }
        }
        if (finished.Count > 0) Save();
        return finished;
    }
}
