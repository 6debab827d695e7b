/*
 * Controls a character whose face is built from separate child meshes: a neutral head, a smile, an
 * optional smile01, an optional dead face and the optional fishlao1 and fishlao2 objects. setFunc
 * shows one combination of these and hides the rest. Awake locates the children, hides fishlao
 * objects and the effect, plays Idle1 and loads the role's row from ReadXml. Play picks the
 * combination from the clip name. For expression clips, Update compares the clip's progress with
 * start/end windows from the role row to switch between neutral and smile, and shows the effect at
 * a set point of Idle2. Jump clips also play a random sound from the row.
 */
using UnityEngine;
using System;

public class ToolsRoleAction: MonoBehaviour
{

	private GameObject ComActionObj;
	private SkinnedMeshRenderer _comRenderer;
	private GameObject HeadActionObj;
	private GameObject DieAcitionObj;
	private Transform HeadNewAction;
	private GameObject effectmodel;
	private Animation _anition;
	private AnimationState _state;
	private Transform fishlao1;
	private Transform fishlao2;
	public int roleId;
	private bool IsUpdate = false;
	private role _roledata;
	private AudioSource _sound;
	#region 初始化
	void Awake ()
	{
		// head and smile must exist, because setFunc uses them without null checks for types 1 to
		// 4.
		ComActionObj = transform.Find ("head").gameObject;
		_comRenderer = ComActionObj.GetComponent<SkinnedMeshRenderer> ();
		HeadActionObj = transform.Find ("smile").gameObject;
		HeadNewAction = transform.Find ("smile01");
		var _diedObj = transform.Find ("dead");
		fishlao1 = transform.Find ("yulao1");
		fishlao2 = transform.Find ("yulao2");
		if (fishlao1) {
			fishlao1.gameObject.SetActive (false);
		}
		if (fishlao2) {
			fishlao2.gameObject.SetActive (false);
		}
		if (_diedObj) {
			DieAcitionObj = _diedObj.gameObject;
		}
		var _effectObject = transform.Find ("effect");
		// Looks for effect directly under this transform first, then under Bip001, which must
		// exist when the first lookup fails.
		if (!_effectObject) {
			_effectObject = transform.Find ("Bip001").Find ("effect");
		}
		if (_effectObject) {
			effectmodel = _effectObject.gameObject;
			effectmodel.SetActive (false);
		}
		_anition = this.transform.GetComponentInChildren<Animation> ();
		// Idle1 maps to type 0 and needs no role data, so it can play before the row is loaded
		// below.
		Play ("Idle1");
		if (ReadXml.Instance.m_Role.ContainsKey (roleId)) {
			_roledata = ReadXml.Instance.m_Role [roleId];
		}
	}
	#endregion
	#region 事件

	#endregion
	void Update ()
	{
		if (IsUpdate && _state) {
			float _time = _state.time;
			float _length = _state.length;
			float _progress = _time / _length;
			if (_roledata != null) {
				if (currentName == "Head") {
					if (_roledata.head_action == "-1") {
						setFunc (0);
					} else {
						bool IsHappy = false;
						// Each entry is "num/den,num/den", a start and an end fraction of the
						// clip, and entries are separated by semicolons. The smile shows while
						// progress lies inside any window, bounds included; for example, "1/4,1/2"
						// smiles from 0.25 to 0.5 of the clip.
						string[] happyaction = _roledata.head_action.Split (';');
						for (int i = 0; i < happyaction.Length; i++) {
							string[] happy = happyaction [i].Split (',');
							string[] happy1 = happy [1].Split ('/');
							string[] happy2 = happy [0].Split ('/');
							float end = float.Parse (happy1 [0]) / float.Parse (happy1 [1]);
							float start = float.Parse (happy2 [0]) / float.Parse (happy2 [1]);
							if (_progress >= start && _progress <= end) {
								IsHappy = true;
								break;
							}
						}
						// Head always uses the first smile, while Idle2, Win, Named and the jumps
						// switch to smile01 when it exists.
						if (IsHappy) {
							setFunc (1);
						} else {
							setFunc (0);
						}
					}
				} else if (currentName == "Idle2") {
					if (_roledata.special_action == "-1") {
						setFunc (0);
					} else {
						bool IsHappy = false;
						string[] happyaction = _roledata.special_action.Split (';');
						for (int i = 0; i < happyaction.Length; i++) {
							string[] happy = happyaction [i].Split (',');
							string[] happy1 = happy [1].Split ('/');
							string[] happy2 = happy [0].Split ('/');
							float end = float.Parse (happy1 [0]) / float.Parse (happy1 [1]);
							float start = float.Parse (happy2 [0]) / float.Parse (happy2 [1]);
							if (_progress >= start && _progress <= end) {
								IsHappy = true;
								break;
							}
						}
						if (IsHappy) {
							if (HeadNewAction) {
								setFunc (3);
							} else {
								setFunc (1);
							}
						} else {
							setFunc (0);
						}
					}
					if (effectmodel) {
						// effect_action is a single "num/den" fraction. The effect is shown once
						// per Idle2 play when progress first reaches that fraction, and clearing
						// isplayeffect blocks repeats until Play sets it again.
						string[] eff_ation = _roledata.effect_action.Split ('/');
						if (eff_ation.Length >= 2) {
							float start = float.Parse (eff_ation [0]) / float.Parse (eff_ation [1]);
							if (isplayeffect && _progress >= start) {
								isplayeffect = false;
								effectmodel.SetActive (true);
							}
						}
					}
				} else if (currentName == "Win") {
					if (_roledata.win_action == "-1") {
						setFunc (0);
					} else {
						bool IsHappy = false;
						string[] happyaction = _roledata.win_action.Split (';');
						for (int i = 0; i < happyaction.Length; i++) {
							string[] happy = happyaction [i].Split (',');
							string[] happy1 = happy [1].Split ('/');
							string[] happy2 = happy [0].Split ('/');
							float end = float.Parse (happy1 [0]) / float.Parse (happy1 [1]);
							float start = float.Parse (happy2 [0]) / float.Parse (happy2 [1]);
							if (_progress >= start && _progress <= end) {
								IsHappy = true;
								break;
							}
						}
						if (IsHappy) {
							if (HeadNewAction) {
								setFunc (3);
							} else {
								setFunc (1);
							}
						} else {
							setFunc (0);
						}
					}

				} else if (currentName == "Named") {
					// Named reads createrole_action and the two jump clips read role_jump, using
					// the same window format.
					if (_roledata.createrole_action == "-1") {
						setFunc (0);
					} else {
						bool IsHappy = false;
						string[] happyaction = _roledata.createrole_action.Split (';');
						for (int i = 0; i < happyaction.Length; i++) {
							string[] happy = happyaction [i].Split (',');
							string[] happy1 = happy [1].Split ('/');
							string[] happy2 = happy [0].Split ('/');
							float end = float.Parse (happy1 [0]) / float.Parse (happy1 [1]);
							float start = float.Parse (happy2 [0]) / float.Parse (happy2 [1]);
							if (_progress >= start && _progress <= end) {
								IsHappy = true;
								break;
							}
						}
						if (IsHappy) {
							if (HeadNewAction) {
								setFunc (3);
							} else {
								setFunc (1);
							}
						} else {
							setFunc (0);
						}
					}
				}
					else if (currentName == "Jump1" || currentName == "Jump2") {
					if (_roledata.role_jump == "-1") {
						setFunc (0);
					} else {
						bool IsHappy = false;
						string[] happyaction = _roledata.role_jump.Split (';');
						for (int i = 0; i < happyaction.Length; i++) {
							string[] happy = happyaction [i].Split (',');
							string[] happy1 = happy [1].Split ('/');
							string[] happy2 = happy [0].Split ('/');
							float end = float.Parse (happy1 [0]) / float.Parse (happy1 [1]);
							float start = float.Parse (happy2 [0]) / float.Parse (happy2 [1]);
							if (_progress >= start && _progress <= end) {
								IsHappy = true;
								break;
							}
						}
						if (IsHappy) {
							if (HeadNewAction) {
								setFunc (3);
							} else {
								setFunc (1);
							}
						} else {
							setFunc (0);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Starts at -1 so that the first setFunc call always applies.
	/// </summary>
	int beforeType = -1;

	/// <summary>
	/// Types: 0 shows the neutral head only; 1 the smile; 2 the dead face; 3 smile01; 4 the smile
	/// plus both fishlao objects. Any other value is cached but changes no objects.
	/// </summary>
	void setFunc (int type)
	{
		if (beforeType == type) {
			return;
		}
		// The cache is updated before the objects change, so asking again for the same type does
		// nothing.
		beforeType = type;
		if (type == 0) {
			if (ComActionObj) {
				ComActionObj.SetActive (true);
			}
			if (HeadActionObj) {
				HeadActionObj.SetActive (false);
			}
			if (DieAcitionObj) {
				DieAcitionObj.SetActive (false);
			}
			if (HeadNewAction) {
				HeadNewAction.gameObject.SetActive (false);
			}
			if (fishlao1) {
				fishlao1.gameObject.SetActive (false);
			}
			if (fishlao2) {
				fishlao2.gameObject.SetActive (false);
			}
		} else if (type == 1) {
			ComActionObj.SetActive (false);
			HeadActionObj.SetActive (true);
			if (DieAcitionObj) {
				DieAcitionObj.SetActive (false);
			}
			if (HeadNewAction) {
				HeadNewAction.gameObject.SetActive (false);
			}
			if (fishlao1) {
				fishlao1.gameObject.SetActive (false);
			}
			if (fishlao2) {
				fishlao2.gameObject.SetActive (false);
			}
		} else if (type == 2) {
			ComActionObj.SetActive (false);
			HeadActionObj.SetActive (false);
			if (DieAcitionObj) {
				DieAcitionObj.SetActive (true);
			}
			if (HeadNewAction) {
				HeadNewAction.gameObject.SetActive (false);
			}
			if (fishlao1) {
				fishlao1.gameObject.SetActive (false);
			}
			if (fishlao2) {
				fishlao2.gameObject.SetActive (false);
			}
		} else if (type == 3) {
			ComActionObj.SetActive (false);
			HeadActionObj.SetActive (false);
			if (DieAcitionObj) {
				DieAcitionObj.SetActive (false);
			}
			if (HeadNewAction) {
				HeadNewAction.gameObject.SetActive (true);
			}
			if (fishlao1) {
				fishlao1.gameObject.SetActive (false);
			}
			if (fishlao2) {
				fishlao2.gameObject.SetActive (false);
			}
		} else if (type == 4) {
			ComActionObj.SetActive (false);
			HeadActionObj.SetActive (true);
			if (DieAcitionObj) {
				DieAcitionObj.SetActive (false);
			}
			if (HeadNewAction) {
				HeadNewAction.gameObject.SetActive (false);
			}
			if (fishlao1) {
				fishlao1.gameObject.SetActive (true);
			}
			if (fishlao2) {
				fishlao2.gameObject.SetActive (true);
			}
		} 
	}

	private string currentName = string.Empty;

	public Animation Play (string name, bool isCrossFade = false)
	{
		// Only Fish is skipped while already playing; every other name is passed to Animation.Play
		// even if it is running.
		if (name == "Fish" && _anition.IsPlaying (name)) {
			return null;
		}
		setFunc (getType (name));

		if (!isCrossFade) {
			_anition.Play (name);
		} else {
			_anition.CrossFade (name);
		}
		//取出当前的状态信息
		_state = _anition [name];
		// Hides any effect left from an earlier Idle2 so it can be shown again at its set point.
		if (effectmodel && effectmodel.activeSelf) {
			effectmodel.SetActive (false);
		}

		// These clips turn on progress tracking in Update; Idle2 also sets the one-shot effect
		// flag again, and the jumps play a sound.
		if (name == "Head" || name == "Idle2" || name == "Win" || name == "Named" || name == "Jump1" || name == "Jump2") {
			IsUpdate = true;
			if(name == "Idle2")
			{
				isplayeffect = true;
			}
			else if (name == "Jump1" || name == "Jump2") {
				playJumpSound ();
			}
		}
		currentName = name;
		return _anition;
	}

	public Animation getAciton ()
	{
		return _anition;
	}

	/// <summary>
	/// Maps clip names to setFunc types: Head and Idle2 give 1, Delth2 gives 2, Fish gives 4, and
	/// anything else gives 0.
	/// </summary>
	private int getType (string name)
	{
		int _type = 0;
		if (name == "Head" || name == "Idle2") {
			_type = 1;
		} else if (name == "Delth2") {
			_type = 2;
		} else if (name == "Fish") {
			_type = 4;
		}
		return _type;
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

	/// <summary>
	/// 播放跳跃的声音
	/// </summary>
	void playJumpSound ()
	{
		// A role without a row in the role table has no jump sound.
		if (_roledata == null) {
			return;
		}
		string sound = _roledata.jump_sound;
		// jump_sound is a semicolon-separated list of sound ids, and one is picked uniformly; for
		// example, "3;7" plays 3 or 7 with equal chance.
		string[] _soundtype = sound.Split (';');
		int _realSound = -1;
		if (_soundtype.Length > 0) {
			System.Random _newRandom = new System.Random ();
			int _randomIndex = _newRandom.Next (0, _soundtype.Length);
			for (int i = 0; i < _soundtype.Length; i++) {
				if (i == _randomIndex) {
					_realSound = int.Parse (_soundtype [i]);
				}
			}
		}
		if (_realSound != -1) {
			AudioManager.Instance.Play (_realSound);
		}
	}

	/// <summary>
	/// Set by Play for Idle2 and cleared when Update shows the effect.
	/// </summary>
	private bool isplayeffect = false;
	#region 方法
	#endregion
}
