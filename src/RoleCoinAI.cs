/*
 * Moves a character relative to a reference transform on each unpaused physics step. At 6 or fewer
 * z units ahead it only catches up at double speed. Further ahead during its first 15 seconds,
 * type 2 hops between three fixed x lanes, while other types wander sideways and drop a coin every
 * 0.2 seconds. After 15 seconds it speeds away, and once 26 units ahead it opens a pack and
 * disables itself. setRoleData must run before the first FixedUpdate.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class RoleCoinAI: MonoBehaviour
{
	#region 变量
	private float AddSpeedNum = 1f;
	private Transform _roletranform;
	private float _time;
	private int _randomValue;
	private float randomTime;
	private bool IsWall = false;
	private bool IsRock = false;
	private int type = 0;
	private bool IsGoinJump = false;
	private Vector3 logPotion = Vector3.zero;
	private float _newPotionX;
	private float total_time = 0;
	private bool IsLeft = false;
	private ToolsNewRoleAction roleAciton;
	private TalvenorPackType m_packtype;
	private float t_time = 0;
	#endregion
	#region 初始化
	/// <summary>
	/// Tags the object "role", or "coinrole" when _IsRock is true, and resets the coin counter so
	/// the first coin uses prop_1_1.
	/// </summary>
	public void setRoleData (Transform roletranform,int _type,ToolsNewRoleAction _action,TalvenorPackType packType,bool _IsRock = false)
	{
		this._roletranform = roletranform;
		IsRock = _IsRock;
		if (!_IsRock) {
			this.gameObject.tag = "role";
		} else {
			this.gameObject.tag = "coinrole";
		}
		type = _type;
		numIndex = 1;
		roleAciton = _action;
		m_packtype = packType;
	}
	#endregion
	#region 事件
	void FixedUpdate()
	{
		if (Global.Instance.IsGamePause) {
			return;
		}
		total_time += Time.fixedDeltaTime;
		if (total_time >= 15f && !IsLeft) {
			IsLeft = true;
		}
		playerForwardFunc ();
	}

	void OnTriggerEnter (Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "wall" && !IsWall) {
			IsWall = true;
		}
	}
	#endregion
	#region 方法
	//人物前后关系 
	void playerForwardFunc ()
	{
		// The z gap to the reference decides the phase: at 6 or less this only moves forward at
		// double speed to get ahead.
		if ((transform.position.z - _roletranform.position.z) > 6) {
			if (IsLeft) {
				transform.Translate (0, 0, 2 * GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed () * Time.fixedDeltaTime);
				// Once leaving and 26 ahead, the pack opens with the type passed to setRoleData,
				// and the object is disabled, which ends its FixedUpdate calls.
				if ((transform.position.z - _roletranform.position.z) > 26) {
					GamingMannger.Instance.onOpenTalvenorPack (true, m_packtype);
					gameObject.SetActive (false);
				}
			} else {
				if (type == 2) {
					if (IsGoinJump) {
						fishJumMove ();
					} else {
						t_time += Time.fixedDeltaTime;
						// Waits 0.5 seconds between hops. Next(0, 600) / 200 is 0, 1 or 2, so lane
						// x -1, 2 or 6 is equally likely, and the start position anchors the arc.
						if (t_time >= 0.5f) {
							t_time = 0;
							IsGoinJump = true;
							System.Random random = new System.Random ();
							int _randomIndex = random.Next (0, 600);
							_newPotionX = _lsitX [_randomIndex / 200];
							logPotion = transform.position;
						}
					}

				} else {
					FishMoveRandom ();
					_time += Time.fixedDeltaTime;
					if (_time >= 0.2f) {
						_time = 0;
						createCoin ();
					}
				}
			}
		} else {
			transform.Translate (0, 0, 2 * GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed () * Time.fixedDeltaTime);
		}
	}

	void createCoin ()
	{
		string _pref = "prop_1_1";
		// Counter parity alternates prefabs: coins 1, 3, 5 use prop_1_1 and coins 2, 4, 6 use
		// prop_2_1.
		if (numIndex % 2 == 0) {
			_pref = "prop_2_1";
		}
		var coin = Instantiate (Resources.Load ("modelPref/Prop/" + _pref)) as GameObject;
		coin.transform.position = transform.position;
		StartCoroutine (coinAniFunc (coin));
		numIndex++;
	}

	/// <summary>
	/// Fishs the moveleft.
	/// </summary>
	void FishMoveleft (float _time = 1f)
	{
		transform.Translate (0, 0, GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed () * 3 * (Time.fixedDeltaTime * _time * AddSpeedNum));
	
	}

	void FishMove1 (float _time = 1f)
	{
		transform.Translate (0, 0, GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed () * (Time.fixedDeltaTime * _time * AddSpeedNum));
	}

	/// <summary>
	/// Sideways step per physics step shared by the wandering patterns; its sign is the direction
	/// and carries over when the pattern changes.
	/// </summary>
	float smallspeed = 0.05f;
	private float _speed {
		get {
			return smallspeed;
		}
		set {
			smallspeed = value;
		}
	}

	void FishMove2 (float _time = 1f)
	{
		if (IsWall) {
			_speed = -_speed;
			IsWall = false;
		}
		transform.Translate (_speed, 0, GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed () * (Time.fixedDeltaTime * _time * AddSpeedNum));
	}

	private float newtime = 0;

	void FishMove3 (float _time = 1f)
	{
		if (IsWall) {
			_speed = -_speed;
			IsWall = false;
		}
		// Every 0.2 seconds the step grows 0.05 away from zero; at size 0.2 it falls back to 0.01
		// with the same sign, so the drift speeds up in repeated cycles.
		if (newtime >= 0.2f) {
			newtime = 0;
			if (_speed < 0) {
				_speed -= 0.05f;
			} else {
				_speed += 0.05f;
			}
		}
		if (Math.Abs (_speed) >= 0.2f) {
			if (_speed < 0) {
				_speed = -0.01f;
			} else {
				_speed = 0.01f;
			}
		}
		newtime += Time.fixedDeltaTime;
		transform.Translate (_speed, 0, GameDefine.MOVE_SPEED * Global.Instance.AddSpeed.getTotalAddSpeed () * (Time.fixedDeltaTime * _time * AddSpeedNum));
	}

	private float[] _lsitX = new float[]{ -1f, 2f, 6f };
	private float newspeed = 0;

	void FishMoveRandom ()
	{
		// Every 2 seconds draws a value in 0..799: even values reverse direction when x is below
		// 5, and values below 600 also play Jump.
		if (randomTime >= 2f) {
			System.Random _newRandom = new System.Random ();
			_randomValue = _newRandom.Next (0, 800);
			randomTime = 0;
			if (_randomValue % 2 == 0) {
				if (transform.position.x < 5) {
					_speed = -_speed;
				}
			}
			if (_randomValue < 600 && roleAciton != null) {
				roleAciton.Play ("Jump");
			}
		}
		// Below 400 moves straight, 400 to 599 drifts at a constant step, and 600 to 799 drifts
		// with the ramping step.
		if (_randomValue < 400) {
			FishMove1 ();
		} else if (_randomValue >= 400 && _randomValue < 600) {
			FishMove2 ();
		} else if (_randomValue >= 600 && _randomValue < 800) {
			FishMove3 ();
		}
		
		randomTime += Time.fixedDeltaTime;
		jumptime += Time.fixedDeltaTime;
	}

	private float jumptime = 0;

	/// <summary>
	/// 跳出去的时候间丁鱼跳跃的时候视觉上的动态
	/// </summary>
	void fishJumMove ()
	{
		// The hop ends within 0.1 of the target lane, leaving type 2 to wait for the next hop.
		if (Mathf.Abs (transform.position.x - _newPotionX) <= 0.1f) {
			IsGoinJump = false;
		} else {
			if (transform.position.x > _newPotionX) {
				transform.Translate (-0.05f, 0, 6 * Global.Instance.AddSpeed.getTotalAddSpeed () * (Time.fixedDeltaTime));
			} else {
				transform.Translate (0.05f, 0, 6 * Global.Instance.AddSpeed.getTotalAddSpeed () * (Time.fixedDeltaTime));
			}
			TanHuangQiaoFlyFunc ();
		}
	}

	void TanHuangQiaoFlyFunc ()
	{
		Vector3 _potion = transform.position;
		float distance = Mathf.Abs (_potion.z - logPotion.z);
		// Height -(d - 3) * 0.8d, with d the z distance since takeoff, is 0 at d = 0 and d = 3 and
		// peaks at 1.8 when d = 1.5. Past 3 it is negative, so y is left unchanged.
		double newHeight = -(distance - 3) * (distance * 0.8);

		if (newHeight < 0) {
			return;
		}
		transform.position = new Vector3 (transform.position.x, (float)newHeight, transform.position.z);
	}

	IEnumerator coinAniFunc (GameObject coin)
	{
		// Pops the coin to 1.5 scale over 0.1 seconds, then eases it back to 1 and schedules its
		// destruction 2 seconds later.
		setCoinAni (coin, 1.5f, 0.1f);
		yield return new WaitForSeconds (0.1f);
		setCoinAni (coin, 1, 0.1f);

		Destroy (coin, 2f);
	
	}


	private int numIndex = 1;
	void setCoinAni (GameObject coin, float scale, float duration)
	{
		var hashNeed = new Hashtable ();
		hashNeed.Add ("scale", Vector3.one * scale);
		hashNeed.Add ("time", duration);
		hashNeed.Add ("easeType", iTween.EaseType.easeInOutExpo);
		iTween.ScaleTo (coin, hashNeed);
	}
	#endregion
}
