/*
 * Plays a character's Animation clips and swaps facial expressions by moving the head material's
 * texture offset among four quadrants. Start loads the role's row from ReadXml by roleId and plays
 * Idle. Play records the clip and its state; for expression clips, Update reads playback progress
 * each frame and applies the quadrants listed in the role's action strings. setFunc caches the
 * last quadrant so that repeated requests skip the material write.
 */
using UnityEngine;

/// <summary>
/// 角色动画把所有动画全部合并成一个相应的动画剪辑
/// </summary>
public class ToolsNewRoleAction: MonoBehaviour
{
	private Animation _anition;
	private AnimationState _state;
	private bool IsUpdate = false;
	private Material headMaterial;
	private int index = 0;
	public int roleId;
	private role _roledata;
	public GameObject wangLeft;
	public GameObject wangRight;
	public bool IsName;
	private string currentName = string.Empty;
	#region 初始化
	void Awake ()
	{

		_anition = this.transform.GetComponentInChildren<Animation> ();
		// Requires a child named Object009 with a Renderer; reading .material gives this renderer
		// its own material instance, so offsets change only this character.
		headMaterial = this.transform.Find ("Object009").GetComponent<Renderer> ().material;
	}
	#endregion

	#region 事件

	private int beforetype=-1;
	#endregion
	void Start ()
	{
		if (ReadXml.Instance.m_Role.ContainsKey (roleId)) {
			_roledata = ReadXml.Instance.m_Role [roleId];
		}
		Play ("Idle");
		setWangFunc (false);
	}

	void Update ()
	{
		if (IsUpdate && _state) {
			float _time = _state.time;
			float _length = _state.length;
			float _progress = _time / _length;
			if (currentName == "Idle") {

			} else if (currentName == "Head") {
				string _ourrole_action = _roledata.head_action;
				setActionFunc (_ourrole_action, _progress);
			} else if (currentName == "Special") {
				string _ourrole_action = _roledata.special_action;
				setActionFunc (_ourrole_action, _progress);
			} else if (currentName == "Win") {
				string _ourrole_action = _roledata.win_action;
				setActionFunc (_ourrole_action, _progress);
			} else if (currentName == "Failed") {
				string _ourrole_action = _roledata.effect_action;
				setActionFunc (_ourrole_action, _progress);
			} else if (currentName == "Died") {
				setFunc (3);
			} else if (currentName == "Name") {
				// Fixed timeline for Name: quadrant 1 from 12/85 of the clip, and back to 0 from
				// 79/85.
				string _ourrole_action = "12/85,1;79/85,0";
				setActionFunc (_ourrole_action, _progress);
			}
			// Rewinds the state once it reaches its end, so the face timeline starts over with the
			// clip.
			if (_time >= _length && _time != 0) {
				_state.time = 0;
			}
		}
	}

	/// <summary>
	/// Parses semicolon-separated "num/den,type" entries and applies, in order, every entry whose
	/// fraction progress has reached, so the last reached entry wins; "-1" means neutral. For
	/// example, at progress 0.5 with "12/85,1;79/85,0", only 12/85 (about 0.14) is reached, giving
	/// quadrant 1.
	/// </summary>
	void setActionFunc (string newaction, float _value)
	{

		if (newaction == "-1") {
			setFunc (0);
		} else {
			string[] _array = newaction.Split (';');
			for (int i = 0; i < _array.Length; i++) {
				string[] _array1 = _array [i].Split (',');
				int _type = int.Parse (_array1 [1]);
				string[] _time = _array1 [0].Split ('/');
				float _timeValue = float.Parse (_time [0]) / float.Parse (_time [1]);
				if (_value >= _timeValue) {
					setFunc (_type);
				}
			}
		}

	}
	#region 方法

	public Animation Play (string name, bool isCrossFade = false)
	{
		// A character flagged IsName plays only Name, and others never play it; rejected calls
		// return null.
		if ((name == "Name" && !IsName) || (name != "Name" && IsName)) {
			return null;
		}
		// Asking for a clip that is already playing changes nothing, except that the face resets
		// to neutral when no quadrant is cached.
		if (_anition.IsPlaying (name)) {
			if (beforetype == -1) {
				setFunc (0);
			}
			return null;
		}
		if (name == "Fish") {
			setWangFunc (true);
		} else {
			setWangFunc (false);
		}
		// Clearing the cache forces the setFunc(0) below to write the neutral offset even if it is
		// already applied.
		beforetype = -1;
		//先改变动画类型
		setFunc (0);
		index = 0;
		if (!isCrossFade) {
			_anition.Play (name);
		} else {
			_anition.CrossFade (name);
		}
		//取出当前的状态信息
		_state = _anition [name];

		if (name == "Head" || name == "Special" || name == "Died" || name == "Win" || name == "Failed" || name == "Jump" || name == "Name") {
			IsUpdate = true;
		}
		currentName = name;
		return _anition;
	}

	void setFunc (int _type)
	{
		if (beforetype == _type) {
			return;
		}
		// Each type selects a quadrant of the head texture: 0 at (0,0), 1 at (0.5,0), 2 at
		// (0,0.5), 3 at (0.5,0.5). Other values change nothing but are still cached.
		if (_type == 0) {
			headMaterial.SetTextureOffset ("_MainTex", new Vector2 (0f, 0f));
		} else if (_type == 1) {
			headMaterial.SetTextureOffset ("_MainTex", new Vector2 (0.5f, 0f));
		} else if (_type == 2) {
			headMaterial.SetTextureOffset ("_MainTex", new Vector2 (0f, 0.5f));
		} else if (_type == 3) {
			headMaterial.SetTextureOffset ("_MainTex", new Vector2 (0.5f, 0.5f));
		}
		beforetype = _type;
	}

	public void Stop (string name)
	{
		_anition.Stop (name);
	}

	public void Stop ()
	{
		if (_anition) {
			_anition.Stop ();
		}
	}

	public AnimationState getActionState ()
	{
		return _state;
	}

	public bool IsPlaying (string name)
	{
		return _anition.IsPlaying (name);
	}

	public bool IsPlaying ()
	{
		return _anition.isPlaying;
	}

	private void setWangFunc (bool IsShow)
	{
		if (wangLeft) {
			wangLeft.SetActive (IsShow);
		}
		if (wangRight) {
			wangRight.SetActive (IsShow);
		}
	}
	#endregion

}
