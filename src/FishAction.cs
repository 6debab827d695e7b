/*
 * Makes a fish wander at random over a screen-sized area whose bounds come from the FairyGUI view
 * size. Update starts a new action whenever m_move is false. RandomAction then either waits for 1
 * to 2 seconds or swims to a random point, and each path clears m_move when it ends.
 * FishLevelUpAction interrupts this loop. It fires the effect callback, kills both tweens, cancels
 * a pending wait, pulls the fish forward and plays "Struggle". After 1.5 seconds, LevelUpCall
 * resumes idling, fires the text callback and schedules OnMouseDown.
 */
using UnityEngine;
using SystemTools;
using DG.Tweening;
using FairyGUI;

public class FishAction : MonoBehaviour {
    int m_time;
    bool m_move;
    int m_point;
    int m_fishId;
    public int m_x;
    public int m_y;
    public int m_z;
    public bool m_right;
    private SystemTools.Vector3CallBack m_showEffCall; 
    private SystemTools.Vector3CallBack m_showTextCall;
    private Tweener m_turnFish;
    private Tweener m_moveFish;
    /// <summary>
    /// Uses +=, so each call adds another subscriber. Calling it twice with the same delegate makes
    /// that delegate fire twice.
    /// </summary>
    public void SetEffCall(Vector3CallBack call, Vector3CallBack tcall) {
        m_showEffCall += call;
        m_showTextCall += tcall;
    }
	// Use this for initialization
	void Start () {
        m_move = false;
        // x runs from 130 up to viewWidth - 200, exclusive. For example, a width of 1080 gives 130
        // to 879. y is picked from negative values that depend on viewHeight.
        m_x = Random.Range(130, (int)(GRoot.inst.viewWidth - 200));
        m_y = Random.Range(-250, (int)(-(GRoot.inst.viewHeight - 430)));
        m_z = Random.Range(160, 1000);
        m_right = true;
        m_point = m_x;
        transform.localPosition = new Vector3(m_x, m_y, m_z);
	}

    void OnBoxClick() {
        
    }

	// Update is called once per frame
	void Update () {
        if(!m_move) {
            RandomAction();
        }		
	}

    public int FishId {
        get{return m_fishId;}
        set {m_fishId = value;}
    }

    /// <summary>
    /// 鱼等级提高
    /// </summary>
    public void FishLevelUpAction() {
        if(m_showEffCall != null) {
            // The y sign is flipped and z is dropped before the position goes to the callback.
            Vector3 pos = new Vector3(transform.localPosition.x, -transform.localPosition.y, 0);
            m_showEffCall(pos);
        }
        if(m_turnFish != null) {
            // Kill(false) skips OnComplete, so m_move stays true and Update starts no new action
            // during the level-up.
            m_turnFish.Kill(false);
        }
        if(m_moveFish != null) {
            m_moveFish.Kill(false);
        }
        // Without this, a pending wait from StayFish could clear m_move in the middle of the
        // struggle animation.
        CancelInvoke("FishMoveFinish");
        //停止移动旋转
        Vector3 oppos = transform.localPosition;
        // Moving to z = 160 puts the fish at the nearest depth it can reach while wandering.
        transform.localPosition = new Vector3(oppos.x, oppos.y, 160);
        Animation anim = transform.GetComponentInChildren<Animation>();
        anim.Play("Struggle");
        Invoke("LevelUpCall", 1.5f);
    }

    private void LevelUpCall() {
        Animation anim = transform.GetComponentInChildren<Animation>();
        anim.Play("Idle1");
        // Swimming stopped for the level-up resumes with the next action.
        m_move = false;
        if(m_showTextCall != null) {
            Vector3 pos = new Vector3(transform.localPosition.x, -transform.localPosition.y, 0);
            m_showTextCall(pos);
        }
        Invoke("OnMouseDown", 1.0f);
    }

    void RandomAction() {
        // m_x is reused here as a roll from 0 to 9. A roll of 0 or 1 means staying, which gives a
        // 20% chance.
        m_x = Random.Range(0, 10);
        if(m_x < 2) {
            StayFish();
        }else {
            MoveFish();
        }
    }

    void StayFish() {
        m_move = true;
        // The integer Range excludes its top value, so the wait is 1 or 2 seconds.
        m_time = Random.Range(1, 3);
        Invoke("FishMoveFinish", m_time);
    }

    void MoveFish() {
        m_move = true;
        m_x = Random.Range(130, (int)(GRoot.inst.viewWidth - 200));
        m_y = Random.Range(-250, (int)(-(GRoot.inst.viewHeight - 430)));
        m_z = Random.Range(160, 1000);
        // Swims last 5 to 9 seconds.
        m_time = Random.Range(5, 10);
        // m_point holds the previous target x. The fish turns right if the new target is further
        // right, and otherwise turns left.
        if(m_point < m_x) {
            PointRight();
        }else {
            PointLeft();
        }
        m_point = m_x;
        m_moveFish = transform.DOLocalMove(new Vector3(m_x, m_y, m_z), m_time).OnComplete(FishMoveFinish);
    }

    void FishMoveFinish() {
        m_move = false;
    }

    void PointRight() {
        // Facing right is -179 degrees on y and facing left is 0. Each turn takes 1 second.
        m_turnFish = transform.DOLocalRotate(new Vector3(0, -179, 0), 1);
        m_right = true;
    }

    void PointLeft() {
        m_turnFish = transform.DOLocalRotate(new Vector3(0, 0, 0), 1);
        m_right = false;
    }
}
