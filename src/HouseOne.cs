using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pool of the fish farm on its scene object. Its buildings are children named after
/// PoolInfo.model_name, shown from PoolLevelUpSystem; "pool" is the water its owned fish swim in.
/// </summary>
public abstract class PoolHouse : MonoBehaviour
{
    /// <summary>
    /// Buildings hidden while they are built; they pop up when finished, the greyed ones only get
    /// the dust effect.
    /// </summary>
    private readonly List<string> m_hidden = new List<string>();
    private readonly List<int> m_fish = new List<int>();

    protected abstract PoolType Type { get; }

    private int PoolId { get { return (int)Type + 1; } }

    protected virtual void Start()
    {
        InitMap();
        // Runs after every Start of the scene, so FishMainPanel exists by then.
        InvokeRepeating("UpdateFish", 0f, 1f);
    }

    /// <summary>
    /// Finished buildings are shown and later ones hidden; those being built keep what BuildAni
    /// set. The water shows once any building is finished.
    /// </summary>
    public void InitMap()
    {
        PoolLevelUpData data = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(PoolId);
        foreach (PoolInfo info in ReadXml.Instance.m_poolInfo)
        {
            if (info.pool_id != PoolId || data.m_levelUpData.Exists(d => d.m_modelName == info.model_name))
                continue;
            bool built = info.up_num < data.m_upNum;
            Transform part = transform.Find(info.model_name);
            part.gameObject.SetActive(built);
            if (built)
            {
                part.GetComponent<Renderer>().material.color = Color.white;
                ShowPool();
            }
        }
    }

    /// <summary>
    /// The next upgrade of this pool, none while one of its buildings is being built.
    /// </summary>
    public List<PoolInfo> GetCanLevelUp()
    {
        PoolLevelUpData data = Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(PoolId);
        return ReadXml.Instance.m_poolInfo.FindAll(i => i.pool_id == PoolId && i.up_num == data.m_upNum && data.m_levelUpData.Count == 0);
    }

    public void HideBuild(string modelName)
    {
        transform.Find(modelName).gameObject.SetActive(false);
        m_hidden.Add(modelName);
    }

    /// <summary>
    /// false greys the building out while it is built; true restores it and plays its finish.
    /// </summary>
    public void ChangeGameObjectMaterial(string modelName, bool finished)
    {
        Transform part = transform.Find(modelName);
        part.gameObject.SetActive(true);
        part.GetComponent<Renderer>().material.color = finished ? Color.white : Color.gray;
        if (finished)
        {
            BuildAction build = part.GetComponent<BuildAction>();
            if (m_hidden.Remove(modelName))
                build.Action();
            else
                build.PoolAction();
        }
    }

    public void ShowPool()
    {
        transform.Find("pool").gameObject.SetActive(true);
    }

    /// <summary>
    /// Every role of the table visits, one every 2 s; the owned ones drop a diamond when they
    /// greet.
    /// </summary>
    public void Visit()
    {
        StartCoroutine(SendVisitors());
    }

    private IEnumerator SendVisitors()
    {
        foreach (role info in ReadXml.Instance.m_Role.Values)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load<GameObject>("modelPref/Role/" + info.role_model));
            RoleAction action = obj.GetComponent<RoleAction>();
            action.m_roleId = info.role_id;
            action.ClickEvent = true;
            SendVisitor(obj, action, info.role_id);
            yield return new WaitForSeconds(2f);
        }
    }

    /// <summary>
    /// Pools two and three send visitors along their road (House2/collect_101 or
    /// House3/collect_203), placed among its points.
    /// </summary>
    protected virtual void SendVisitor(GameObject obj, RoleAction action, int roleId)
    {
        bool house2 = Type == PoolType.two;
        obj.transform.SetParent(transform.Find(house2 ? "collect_101" : "collect_203"), false);
        RolePoolAction2 walk = obj.AddComponent<RolePoolAction2>();
        walk.m_roleId = roleId;
        walk.SetInfo(action, house2);
    }

    /// <summary>
    /// Once the water shows, the owned fish of this pool (every third of the fish table, from
    /// this pool's index) swim in it with a production clock. A fish whose production is full
    /// drops its items once; their tap begins its next cycle.
    /// </summary>
    private void UpdateFish()
    {
        Transform pool = transform.Find("pool");
        if (!pool.gameObject.activeSelf)
            return;
        FishSystem fish = Singleton<FishSystem>.GetInstance();
        FishMainPanel panel = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
        int index = 0;
        foreach (int id in ReadXml.Instance.m_fishInfo.Keys)
        {
            if (index++ % 3 != (int)Type || !fish.GetFishData(id).m_have)
                continue;
            if (!m_fish.Contains(id))
            {
                m_fish.Add(id);
                GameObject obj = (GameObject)Instantiate(Resources.Load<GameObject>("modelPref/Fish/" + id), pool);
                obj.AddComponent<FishPoolAction>().SetPoolType(Type);
                panel.AddFishClock(obj, id);
            }
            if (fish.ShowFishProp(id, panel))
            {
                panel.AddFishProp(fish.GetFishProp(id, false), Type, id);
            }
        }
    }
}

/// <summary>
/// Pool one ("House"), with the role and boat buildings whose signs follow RoleSystem and
/// MotorSystem.
/// </summary>
public class HouseOne : PoolHouse
{
    protected override PoolType Type { get { return PoolType.one; } }

    protected override void Start()
    {
        base.Start();
        PromptAction sign = transform.Find("role").GetComponent<PromptAction>();
        sign.IsRole = true;
        sign.IsVis = true;
        transform.Find("boat").GetComponent<PromptAction>().IsVis = true;
    }

    /// <summary>
    /// Visitors walk the front of pool one.
    /// </summary>
    protected override void SendVisitor(GameObject obj, RoleAction action, int roleId)
    {
        obj.transform.SetParent(transform, false);
        RolePoolAction walk = obj.AddComponent<RolePoolAction>();
        walk.m_roleId = roleId;
        walk.SetInfo(action);
    }
}
