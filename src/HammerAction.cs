/*
 * Animates a hammer by playing a random one of four idle clips, chained forever. Init adds an
 * animation event at the end of each clip that calls PlayAction. Start plays the first clip after
 * 0.2 seconds. Each PlayAction moves the parent to a ±1 offset on x and z around the "x,y,z"
 * position given to SetPos, with y fixed at 1.5, and plays sound 242. SetPos must be called before
 * the first PlayAction, because m_pos is split there.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HammerAction : MonoBehaviour {
    string m_pos;
    string m_buildName;
    Animation m_ani;
    List<string> m_allActionName = new List<string>();
    public string ModelName {
        get { return m_buildName; }
        set { m_buildName = value; }
    }

    public void SetPos(string pos) {
        m_pos = pos;
    }

    public string GetPos() {
        return m_pos;
    }
    // Use this for initialization
    void Start() {
        m_allActionName.Add("Idle1");
        m_allActionName.Add("Idle2");
        m_allActionName.Add("Idle3");
        m_allActionName.Add("Idle4");
        m_ani = gameObject.GetComponentInChildren<Animation>();
        Init();
        Invoke("PlayAction", 0.2f);
    }

    void Init() {
        // One event is set up here with its time changed for each clip, so it fires at the end of
        // whichever clip is playing.
        AnimationEvent aniEvent = new AnimationEvent();
        aniEvent.functionName = "PlayAction";
        for(int i = 0; i < m_allActionName.Count; ++i) {
            aniEvent.time = m_ani.GetClip( m_allActionName[i] ).length;
            m_ani.GetClip( m_allActionName[i] ).AddEvent( aniEvent );
        }
    }

    void PlayAction() {
        if(m_ani != null) {
            // The integer Range excludes the top value, so the index is 0 to 3.
            string action = m_allActionName[UnityEngine.Random.Range(0, m_allActionName.Count)];
            m_ani.Play(action);
            // Only the first and third parts are used. The middle part is ignored.
            string[] p = m_pos.Split(',');
            switch(action) {
                case "Idle1":
                    // For example, a position of "10,0,5" with Idle1 moves the parent to (9, 1.5,
                    // 6).
                    transform.parent.localPosition = new Vector3(float.Parse(p[0]) - 1, 1.5f, float.Parse(p[2]) + 1);
                    break;
                case "Idle2":
                    transform.parent.localPosition = new Vector3(float.Parse(p[0]) + 1, 1.5f, float.Parse(p[2]) + 1);
                    break;
                case "Idle3":
                    transform.parent.localPosition = new Vector3(float.Parse(p[0]) - 1, 1.5f, float.Parse(p[2]) - 1);
                    break;
                case "Idle4":
                    transform.parent.localPosition = new Vector3(float.Parse(p[0]) + 1, 1.5f, float.Parse(p[2]) - 1);
                    break;
            }
            AudioManager.Instance.Play(242);
        }
    }
}
