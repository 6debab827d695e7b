/*
 * Drives one character's animation through a ToolsNewRoleAction found in its children. Awake fills
 * m_allAction with clip names in a fixed order, and every other method picks a clip by its index.
 * Clips such as Head, Win, Name, Fighting and Special get an AnimationEvent at their end that
 * calls PlayStayState, which returns to Idle. The Special clip repeats on a timer every m_time
 * seconds. Sounds play only while SoundSwitch is on. Without an animator, nearly every method does
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoleAction : MonoBehaviour
{

    protected ToolsNewRoleAction m_objAnimator;
    private bool m_clickAnimation;
    public bool ClickEvent
    {
        set { m_clickAnimation = value; }
        get { return m_clickAnimation; }
    }
    public int m_roleId;
    private ToolsRoleAction _rotio;
	private bool m_soundOpen;
	public bool SoundSwitch{
		set { m_soundOpen = value; }
		get{ return m_soundOpen;}
	}
	
	/// <summary>
	/// Same result as SetZeroZ: the local position goes to the origin.
	/// </summary>
	public void SetMaxZ()
	{
        gameObject.transform.localPosition = new Vector3(0,0,0);
	}
	public void SetZeroZ()
	{
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
	}

    void Awake()
    {

        m_objAnimator = transform.GetComponentInChildren<ToolsNewRoleAction>();
        // The list is filled only when an animator exists. Other methods index it only after the
        // same null check.
        if (m_objAnimator)
        {
            m_allAction.Add("Idle");
            m_allAction.Add("Special");
            m_allAction.Add("Head");
            m_allAction.Add("Win");
            m_allAction.Add("Name");
            m_allAction.Add("Failed");
            m_allAction.Add("Walk");
            m_allAction.Add("Fighting");
        }

    }

	/// <summary>
	/// Plays Failed one second later through Invoke. PlayWin does the same with Win.
	/// </summary>
	public void PlayFaild()
	{
		if(m_objAnimator!=null)
        {
            Invoke("PlayFaild1",1.0f);
        }

	}
    public void PlayWin()
    {
        if (m_objAnimator != null)
        {
            Invoke("PlayWin1",1.0f);
        }
    }
    private void PlayFaild1()
    {
        m_objAnimator.Play("Failed", false);
    }
    private void PlayWin1()
    {
        m_objAnimator.Play("Win", false);
    }

    public void PlayWalk()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Play(m_allAction[6], false);
        }
    }

    /// <summary>
    /// Index order matters: 0 Idle, 1 Special, 2 Head, 3 Win, 4 Name, 5 Failed, 6 Walk, 7 Fighting.
    /// </summary>
    List<string> m_allAction = new List<string>();
    /// <summary>
    /// Seconds between repeats of playSpecial.
    /// </summary>
    float m_time = 15.0f;
    void Start()
    {
        if (m_objAnimator != null)
        {
            // Puts a PlayStayState event at the end of the Special clip, so every special play
            // falls back to Idle.
            AddEvent("PlayStayState");
        }
    }

    public void IdleState()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Play(m_allAction[0], false);
            
        }

    }


    public void PlayStay()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Stop();
            // CancelInvoke with no name stops every pending Invoke on this component, including
            // the special loop, the fight and name loops, and delayed win or fail plays.
            CancelInvoke();
            m_objAnimator.Play(m_allAction[0], false);
        }

    }
    public void PlayPoolHi()
    {
        if (m_objAnimator != null)
        {
            m_objAnimator.Stop();
            m_objAnimator.Play(m_allAction[2], false);
        }
    }
    /// <summary>
    /// Plays Head with its sound and returns to Idle at the clip's end. The special loop then
    /// restarts 4 s after Head ends and repeats every 15 s. For example, a 2 s clip gives specials
    /// at 6 s, 21 s, 36 s.
    /// </summary>
    public void PlayHi()
    {
        if (m_objAnimator != null)
        {
			if(m_soundOpen)
			{
				AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_hi);
			}
			Animation ani = gameObject.GetComponentInChildren<Animation>();
			m_objAnimator.Stop();
            m_objAnimator.Play(m_allAction[2], false);
			// event
			AnimationEvent ev = new AnimationEvent ();
			ev.time = ani.GetClip (m_allAction [2]).length;
			ev.functionName = "PlayStayState";
			ani.GetClip (m_allAction [2]).AddEvent (ev);

			CancelInvoke ("playSpecial");
			InvokeRepeating ("playSpecial", 4.0f + ani.GetClip (m_allAction [2]).length, m_time);
        }
    }
    protected void OnMouseDown()
    {


        // Clicks are ignored while any of these panels exists. ClickEvent must also be true, and
        // neither Special nor Head may be playing.
        if (GameObject.Find("NewFishUpPanel") == null && 
			GameObject.Find("FishPropPanel") == null && 
			GameObject.Find("PromptPanel")==null&&
			GameObject.Find("ShopPanel") == null &&
			GameObject.Find("Gift2Panel") == null)
        {
            if (m_objAnimator != null && m_clickAnimation && !m_objAnimator.IsPlaying(m_allAction[1]) && !m_objAnimator.IsPlaying(m_allAction[2]))
            {
				MainPlaySpacial();
            }
        }
    }

	/// <summary>
	/// Restarts the special loop with the first play immediately, so earlier schedules don't stack.
	/// </summary>
	public void MainPlaySpacial()
	{
		if (m_objAnimator != null)
		{
			CancelInvoke ("playSpecial");
			InvokeRepeating ("playSpecial", 0.0f, m_time);
		}
	}

    public void PlayFight()
    {
        if (m_objAnimator != null)
        {
            // Repeats every 8 s until something cancels all invokes, such as PlayStay.
            InvokeRepeating("PlayFightAction", 0.0f, 8.0f);
        }
    }
    void PlayFightAction()
    {
        // Skips a round while Fighting is still playing, so a play is never restarted midway.
        if (m_objAnimator != null  && !m_objAnimator.IsPlaying(m_allAction[7]))
        {
			if(m_soundOpen)
			{
				AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_special);
			}
			m_objAnimator.Play(m_allAction[7],false);
			Animation ani = gameObject.GetComponentInChildren<Animation>();
			AnimationEvent ev = new AnimationEvent ();
			ev.time = ani.GetClip (m_allAction [7]).length;
			ev.functionName = "PlayStayState";
			ani.GetClip (m_allAction [7]).AddEvent (ev);
        }


    }

    public void PlayName()
    {
        if (m_objAnimator != null)
        {
            InvokeRepeating("PlayNameAction", 0.0f, 8.0f);
        }
    }
    void PlayNameAction()
    {
        if (m_objAnimator != null && !m_objAnimator.IsPlaying(m_allAction[4]))
        {
			if(m_soundOpen)
			{
				AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_special);
			}
			m_objAnimator.Play (m_allAction [4], false);
			Animation ani = gameObject.GetComponentInChildren<Animation>();
			AnimationEvent ev = new AnimationEvent ();
			ev.time = ani.GetClip (m_allAction [4]).length;
			ev.functionName = "PlayStayState";
			ani.GetClip (m_allAction [4]).AddEvent (ev);
        }


    }


	

    /// <summary>
    /// Plays Win, suspending the special loop and resuming it 4 s after the Win clip ends.
    /// </summary>
    public void LevelUpAction()
    {
        if (m_objAnimator != null)
        {
			CancelInvoke ("playSpecial");
			if(m_soundOpen)
			{
				AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_win);
			}
			Animation ani = gameObject.GetComponentInChildren<Animation>();
			m_objAnimator.Stop ();
			m_objAnimator.Play (m_allAction [3], false);
			AnimationEvent ev = new AnimationEvent ();
			ev.time = ani.GetClip (m_allAction [3]).length;
			ev.functionName = "PlayStayState";
			ani.GetClip (m_allAction [3]).AddEvent (ev);

			InvokeRepeating ("playSpecial", 4.0f + ani.GetClip (m_allAction [3]).length, m_time);
        }
    }


    protected void playSpecial()
    {
        // Skipped while Special is already playing, so overlapping timers don't restart it.
        if (m_objAnimator != null && !m_objAnimator.IsPlaying(m_allAction[1]))
        {
			if(m_soundOpen)
			{
				AudioManager.Instance.Play(Singleton<RoleSystem>.GetInstance().GetRoleInfo(m_roleId).effect_special);
			}
			m_objAnimator.Play(m_allAction[1], false);
        }
    }


    private void AddEvent(string funcname,float eventTime = 0.0f)
    {
        if (m_objAnimator != null)
        {
			Animation ani = gameObject.GetComponentInChildren<Animation>();

				AnimationEvent ev = new AnimationEvent();
				// The event always goes at the end of the Special clip, whatever eventTime is
				// passed.
				ev.time = ani.GetClip(m_allAction[1]).length;
				ev.functionName = funcname;
				ani.GetClip(m_allAction[1]).AddEvent(ev);
        }
    }

    /// <summary>
    /// Target of the clip-end animation events; returns the character to Idle.
    /// </summary>
    void PlayStayState()
    {
        if (m_objAnimator != null)
        {
			m_objAnimator.Play(m_allAction[0], false);
        }
    }
}
