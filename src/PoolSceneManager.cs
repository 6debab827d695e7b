/*
 * Runs the building and level-up animations in the pool scene. Start gathers the three houses'
 * InitMap and the FishMainPanel refresh methods into sceneCall. It then replays builds still in
 * progress from PoolLevelUpSystem. Each build gets a hammer figure from BuildAni, which records
 * the build position and model name. A BuildFinish coroutine waits out the remaining time, matches
 * finished positions to hammers, restores each model's material, and destroys the hammer. It then
 * fires sceneCall, and opens PlusTimePanel if any build finished. m_poolType is shared state:
 * callers set it before BuildAni, which picks the house from it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class PoolSceneManager : MonoBehaviour
{

	/// <summary>
	/// Hammer figures on stage, one per running build. BuildFinish removes the one whose position
	/// has finished.
	/// </summary>
	private List<GameObject> m_allRoleObj = new List<GameObject>();
	private SystemTools.VoidCallBack sceneCall;
	/// <summary>
	/// GetHammerIndex keeps drawing until it gets an index not held here.
	/// </summary>
	private List<int> m_hammer = new List<int>();

	/// <summary>
	/// Number of finished builds that BuildIsLevelUpFinish reports when the scene wakes.
	/// </summary>
	public int m_plusTime;
	private PoolType m_poolType;
	/// <summary>
	/// Target local position for the camera tween in VisitMoveCamera.
	/// </summary>
	private Vector3 m_visitPos = new Vector3(-84.8f, 14.0f, 21.0f);

	void Awake()
	{
		m_plusTime = Singleton<PoolLevelUpSystem>.GetInstance().BuildIsLevelUpFinish().Count;
	}

    void Start()
    {
		
		// The objects named House, House2 and House3 must exist, or GetComponent is called on null
		// and Start throws before the restore below.
		HouseOne one = GameObject.Find("House").GetComponent<HouseOne>();
		sceneCall += one.InitMap;
		HouseTwo two = GameObject.Find("House2").GetComponent<HouseTwo>();
		sceneCall += two.InitMap;
		HouseThree three = GameObject.Find("House3").GetComponent<HouseThree>();
		sceneCall += three.InitMap;

		FishMainPanel panel = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
		sceneCall += panel.ShowHouseOnePrompt;
		sceneCall += panel.HaveLevelUpBuild;
		sceneCall += panel.SetVisitBtn;

        // Runs after sceneCall is filled, because the coroutines started here call it through
        // TimeUp when they end.
        HaveLevelUpBuild();

	}
	/// <summary>
	/// Moves this transform to m_visitPos over 0.5 s. call runs inside the setter, so it fires on
	/// every tween update, not just once at the end.
	/// </summary>
	public void VisitMoveCamera(SystemTools.VoidCallBack call)
    {
		DG.Tweening.DOTween.To(() => this.transform.localPosition,
			x => {
				this.transform.localPosition = x;
				if(call!=null)
                {
					call();
                }
				}, 
			m_visitPos, 0.5f);
    }


	/// <summary>
	/// m_poolType is set before BuildAni reads it. The wait is build_time + 1 seconds, so a 30 s
	/// build completes after 31 s.
	/// </summary>
	public void StartTime(PoolInfo info,PoolType type)
	{
		m_poolType = type;
		Singleton<PoolLevelUpSystem>.GetInstance().LevelUpPool(info);
		BuildAni(PoolInfo.GetPartType(info.up_point), info.levelUp_pos, info.model_name);
		StartCoroutine("BuildFinish", info.build_time + 1);
	}

	/// <summary>
	/// Outer index i picks the pool (0, 1, 2 map to one, two, three) that BuildAni works on.
	/// </summary>
	protected void HaveLevelUpBuild()
	{
		List<PoolLevelUpData> datas = Singleton<PoolLevelUpSystem>.GetInstance().GetLevelUpData();
		// Each inner entry is one running build of pool i. A pool index above 2 leaves m_poolType
		// at its previous value.
		for (int i = 0; i < datas.Count; ++i)
        {
			for(int j = 0;j< datas[i].m_levelUpData.Count;++j)
            {
				switch(i)
                {
					case 0:
						m_poolType = PoolType.one;
						break;
					case 1:
						m_poolType = PoolType.two;
						break;
					case 2:
						m_poolType = PoolType.three;
						break;
                }
				// Seconds left on the server timer. For example, an end time of 1000 and a current
				// time of 940 give 60, and the coroutine waits 61. Builds that are already over
				// give zero or less and finish right away.
				float time = datas[i].m_levelUpData[j].m_serTime - GameTimeSystem.GetInstance().GetTime();
				BuildIsLevelUp(time + 1);
				BuildAni(datas[i].m_levelUpData[j].m_type, datas[i].m_levelUpData[j].m_pos, datas[i].m_levelUpData[j].m_modelName);
			}
        }
    }

	/// <summary>
	/// The integer overload of Random.Range excludes its upper bound, so each draw is 1 or 2. The
	/// loop ends only when the draw is absent from m_hammer.
	/// </summary>
	protected int GetHammerIndex()
	{
		int index = 1;
		while (true)
		{
			index = Random.Range(1, 3);
			bool isHave = false;
			for (int i = 0; i < m_hammer.Count; ++i)
			{
				if (index == m_hammer[i])
				{
					isHave = true;
					break;
				}
			}
			if (!isHave)
            {

				break;
            }
		}
 		
		return index;
	}

    protected void BuildAni(PoolPartType type, string pos, string name)
    {
		// Loads prefab Hero_hammer1 or Hero_hammer2, depending on the drawn index.
		string path = "modelPref/ShowRole/Hero_hammer" + GetHammerIndex();
		Object loadObj = Resources.Load<GameObject>(path); 
		GameObject hammerObj = (GameObject)Object.Instantiate(loadObj);

		hammerObj.transform.localScale = new Vector3(2.0f,2.0f,2.0f);
		hammerObj.name = "Hero_hammer";
        Debug.LogError(type + "  " + m_poolType);
        // For non-check parts, pool one hides path and dressB models, pool two hides dressA and
        // dressB, and all other cases get ChangeGameObjectMaterial(name, false). A check part
        // instead calls ShowPool on the current pool's house.
        if (type != PoolPartType.check)
		{
			switch (m_poolType)
			{
				case PoolType.one:
                    if(type == PoolPartType.path || type == PoolPartType.dressB)
                    {
                        HouseOne one = GameObject.Find("House").GetComponent<HouseOne>();
                        one.HideBuild(name);
                    }
                    else
                    {
                        HouseOne one = GameObject.Find("House").GetComponent<HouseOne>();
                        one.ChangeGameObjectMaterial(name, false);
                    }
					break;
				case PoolType.two:
                    if(type == PoolPartType.dressA || type == PoolPartType.dressB)
                    {
                        Debug.LogError("xxxx");
                        HouseTwo two = GameObject.Find("House2").GetComponent<HouseTwo>();
                        two.HideBuild(name);
                    }
                    else
                    {
                        HouseTwo two = GameObject.Find("House2").GetComponent<HouseTwo>();
                        two.ChangeGameObjectMaterial(name, false);
                    }
					break;
				case PoolType.three:
					HouseThree three = GameObject.Find("House3").GetComponent<HouseThree>();
					three.ChangeGameObjectMaterial(name, false);
					break;
			}
		}
		else
        {
            switch(m_poolType)
            {
                case PoolType.one:
                    HouseOne one = GameObject.Find("House").GetComponent<HouseOne>();
                    one.ShowPool();
                    break;
                case PoolType.two:
                    HouseTwo two = GameObject.Find("House2").GetComponent<HouseTwo>();
                    two.ShowPool();
                    break;
                case PoolType.three:
                    HouseThree three = GameObject.Find("House3").GetComponent<HouseThree>();
                    three.ShowPool();
                    break;
            }
        }
		// Stores the build position and model name on the hammer so BuildFinish can match it
		// later.
		HammerAction info = hammerObj.GetComponentInChildren<HammerAction>();
		info.SetPos(pos);
		info.ModelName = name;
		m_allRoleObj.Add(hammerObj);
    }

	private void BuildIsLevelUp(float time)
	{
		// The coroutine is started by name, which allows exactly one argument, here the wait time.
		StartCoroutine("BuildFinish", time);
	}
	private void TimeUp()
    {
		if(sceneCall!=null)
        {
			sceneCall();
        }
    }
               
	/// <summary>
	/// After the wait it asks which positions are finished. For each one, it removes only the first
	/// hammer with that position, because the inner loop breaks. pool_id 1, 2 or 3 maps to PoolType
	/// one, two or three through the −1. TimeUp runs every time, and TimeAni runs only if at least
	/// one hammer was removed.
	/// </summary>
	IEnumerator BuildFinish(float time)
	{
		yield return new WaitForSeconds(time);
        AudioManager.Instance.Play(243);
		List<string> pos = Singleton<PoolLevelUpSystem>.GetInstance().BuildIsLevelUpFinish();
		bool haveFinish = false;
		for (int i = 0; i < pos.Count; ++i)
		{
			for (int j = 0; j < m_allRoleObj.Count; ++j)
			{
				HammerAction info = m_allRoleObj[j].GetComponentInChildren<HammerAction>();
				if (pos[i] == info.GetPos())
				{
					// The finished build's own pool, found by its position.
					switch ((PoolType)(ReadXml.Instance.m_poolInfo.Find(p => p.levelUp_pos == pos[i]).pool_id - 1))
					{
						case PoolType.one:
							HouseOne one = GameObject.Find("House").GetComponent<HouseOne>();
							one.ChangeGameObjectMaterial(info.ModelName, true);
							break;
						case PoolType.two:
							HouseTwo two = GameObject.Find("House2").GetComponent<HouseTwo>();
							two.ChangeGameObjectMaterial(info.ModelName, true);
							break;
						case PoolType.three:
							HouseThree three = GameObject.Find("House3").GetComponent<HouseThree>();
							three.ChangeGameObjectMaterial(info.ModelName, true);
                            break;
					}
					GameObject.Destroy(m_allRoleObj[j]);
					m_allRoleObj.RemoveAt(j);
					haveFinish = true;
					break;
				}
			}
		}
		TimeUp();
		if (haveFinish)
		{
			TimeAni();
		}

    }
    /// <summary>
    /// Does the same completion pass as the coroutine, but with no wait, for callers that end
    /// builds at once.
    /// </summary>
    public void BuildFinish()
    {
        AudioManager.Instance.Play(243);
        List<string> pos = Singleton<PoolLevelUpSystem>.GetInstance().BuildIsLevelUpFinish();
        bool haveFinish = false;
        for (int i = 0; i < pos.Count; ++i)
        {
            for (int j = 0; j < m_allRoleObj.Count; ++j)
            {
                HammerAction info = m_allRoleObj[j].GetComponentInChildren<HammerAction>();
                if (pos[i] == info.GetPos())
                {
                    switch ((PoolType)(ReadXml.Instance.m_poolInfo.Find(p => p.levelUp_pos == pos[i]).pool_id - 1))
                    {
                        case PoolType.one:
                            HouseOne one = GameObject.Find("House").GetComponent<HouseOne>();
                            one.ChangeGameObjectMaterial(info.ModelName, true);
                            break;
                        case PoolType.two:
                            HouseTwo two = GameObject.Find("House2").GetComponent<HouseTwo>();
                            two.ChangeGameObjectMaterial(info.ModelName, true);
                            break;
                        case PoolType.three:
                            HouseThree three = GameObject.Find("House3").GetComponent<HouseThree>();
                            three.ChangeGameObjectMaterial(info.ModelName, true);
                            break;
                    }
                    GameObject.Destroy(m_allRoleObj[j]);
                    m_allRoleObj.RemoveAt(j);
                    haveFinish = true;
                    break;
                }
            }
        }
        TimeUp();
        if (haveFinish)
        {
            TimeAni();
        }

    }

    /// <summary>
    /// Opens PlusTimePanel and hooks FishMainPanel.TimeAni to run when that panel closes.
    /// </summary>
    private void TimeAni()
    {
		PlusTimePanel panel = BasePanelManager.CreatePanel<PlusTimePanel>("PlusTimePanel", 0);
		FishMainPanel scene = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
		panel.SetCloseCallBack(scene.TimeAni);
    }
}
