/*
 * Draws a column of buttons that play named clips on a ToolsNewRoleAction found under hero_pt, and
 * starts Idle on the boat model's Animation at startup. It also keeps a per-name pool of effect
 * objects loaded from Resources: a request reuses an inactive instance or creates one, and every
 * handed-out instance hides itself after 1.5 seconds, which returns it to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SxTest: MonoBehaviour
{
	private ToolsNewRoleAction _action;
	private AnimationState _state;

	private Dictionary<string,List<GameObject>> effectWorldList = new Dictionary<string,List<GameObject>> ();
	public UIPlayTween _player;
	public GameObject culbObj;
	private int logBoxNum;
	private RoleAction _newaction;
	public GameObject hero_pt;
	private ToolsNewRoleAction _action1;
	private Animation _motoraction;
	private bool IsStart;
	private float t_time;
	private int t_count;
	private Vector3 _newpotion = Vector3.zero;
	#region 初始化
	void Awake ()
	{
	
	}
	#endregion
	#region 事件
	void Start ()
	{
		_action = transform.Find ("hero_01_1").GetComponentInChildren<ToolsNewRoleAction> ();
		_action = hero_pt.GetComponentInChildren<ToolsNewRoleAction> ();
		// Requires a model child holding Motorboat_07_1 with an Animation below it, because these
		// lookups are used without null checks.
		_motoraction = transform.Find ("model").Find ("Motorboat_07_1").GetComponentInChildren<Animation> ();
		_motoraction.Play ("Idle");
	}

	void Update ()
	{
		
	}

	void OnGUI ()
	{
		
		GUI.Label (new Rect (10, 10, 200, 200), "测试");
		// The buttons form an else-if chain, so at most one clip is played per GUI event.
		if (GUI.Button (new Rect (20, 20, 200, 80), "待机")) {
				
			_action.Play ("Idle");
		} else if (GUI.Button (new Rect (20, 120, 200, 80), "表情")) {
			// Plays only if the character's IsName flag is set; with the flag set, every other
			// button is ignored.
			_action.Play ("Name");
		} else if (GUI.Button (new Rect (20, 220, 200, 80), "特殊")) {
			_action.Play ("Special");
		} else if (GUI.Button (new Rect (20, 320, 200, 80), "胜利")) {
			_action.Play ("Win");
		} else if (GUI.Button (new Rect (20, 420, 200, 80), "对战")) {
			_action.Play ("Fighting");
		} else if (GUI.Button (new Rect (20, 520, 200, 80), "失败")) {
			_action.Play ("Failed");
		} else if (GUI.Button (new Rect (20, 620, 200, 80), "骑行")) {
			_action.Play ("Cycling");
		} else if (GUI.Button (new Rect (20, 720, 200, 80), "跳跃")) {
			_action.Play ("Jump");
		} else if (GUI.Button (new Rect (20, 820, 200, 80), "捞鱼")) {
			_action.Play ("Fish");
		} else if (GUI.Button (new Rect (20, 920, 200, 80), "走路")) {
			_action.Play ("Walk");
		} else if (GUI.Button (new Rect (20, 1020, 200, 80), "死亡")) {
			_action.Play ("Died");
		}

	}

	/// <summary>
	/// 从资源池中取粒子
	/// </summary>
	/// <returns>The pref func.</returns>
	/// <param name="prefName">Pref name.</param>
	GameObject GetPrefFunc (string prefName, Transform parent)
	{
		GameObject newobj = null;
		// Hands out the first inactive instance for this name; a new one is instantiated under
		// parent only when all existing ones are active.
		if (effectWorldList.ContainsKey (prefName)) {
			bool found = false;
			for (int i = 0; i < effectWorldList [prefName].Count; i++) {
				if (!effectWorldList [prefName] [i].activeSelf) {
					newobj = effectWorldList [prefName] [i];
					found = true;
					newobj.SetActive (true);
					break;
				}
			}
			if (!found) {
				newobj = Instantiate (Resources.Load ("modelPref/effect/" + prefName), parent) as GameObject;
				effectWorldList [prefName].Add (newobj);
			}
		} else {
			// The first request for a name creates its pool list.
			newobj = Instantiate (Resources.Load ("modelPref/effect/" + prefName), parent) as GameObject;
			List<GameObject> newList = new List<GameObject> ();
			newList.Add (newobj);
			effectWorldList.Add (prefName, newList);
		}
		StartCoroutine (DelayHideEffect (newobj));
		return newobj;
	}

	IEnumerator DelayHideEffect (GameObject effect)
	{
		yield return new WaitForSeconds (1.5f);
		effect.SetActive (false);
	}
	#endregion
}
