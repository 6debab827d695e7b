/*
 * Walks a character along four waypoints read from the scene, out to the last one and back. Each
 * step is a DOTween tween whose completion calls Move again. SetInfo must run before Start,
 * because Start's first Move reads the waypoint list. Along the way the character greets once,
 * which may drop a role prop on the main panel, and it destroys itself after returning to the
 * first waypoint.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class RolePoolAction2 : MonoBehaviour
{
    private RoleAction m_action;

    private bool m_isLeft;
    private float m_speed;
    private bool m_isTurn;
    private bool m_isHi;
    private int m_index;
    /// <summary>
    /// Target yaw: SetInfo sets it to -90, and it flips sign at each turn.
    /// </summary>
    private float m_tagRot = 90;
    private List<Vector3> m_objPos = new List<Vector3>();
    private Vector3 m_tagPos = Vector3.zero;

    private Camera m_gameCamera;

    public int m_roleId;

	
	void Start ()
    {
        transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        m_speed = 2.0f;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        Move();
	}


    public void SetInfo(RoleAction action, bool house2 = true)
    {
        m_action = action;
        GetRoadPoint(house2);
        transform.localPosition = m_objPos[m_index];
        m_isLeft = false;
        m_tagRot = -90.0f;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
    }

    /// <summary>
    /// Collects the local positions of obj1 through obj4 under the chosen path, in that order, as
    /// the route.
    /// </summary>
    protected void GetRoadPoint(bool house2)
    {
        string str = string.Empty;
        if (house2)
        {
            str = "House2/collect_101/obj";
        }
        else
        {
            str = "House3/collect_203/obj";
        }
        for (int i = 1; i < 5; i++)
        {
            GameObject obj = GameObject.Find(str + i.ToString());
            m_objPos.Add(obj.transform.localPosition);
        }
    }
  
    /// <summary>
    /// The first call flips direction and rotates 180 degrees over one second before Move resumes;
    /// a second call destroys the object instead.
    /// </summary>
    private void TurnBody()
    {
        if (!m_isTurn)
        {
            m_isTurn = true;
        }
        else
        {
            Destroy(gameObject);
        }
        m_isLeft = !m_isLeft;
        float change = m_tagRot;
        m_tagRot = -m_tagRot;
        Tween tween = DOTween.To(() => change, ChangeBodyNum, m_tagRot, 1);
        tween.OnComplete(Move);
        tween.SetEase(Ease.Linear);
      

    }

    private void ChangeBodyNum(float num)
    {
        transform.localRotation = Quaternion.Euler(new Vector3(0, num, 0));
    }

    private void Move()
    {
        float sourceNum = transform.localPosition.x;

        // Integer Random.Range excludes 99, so this is 25 of 99 outcomes per step until the
        // greeting happens. Returning here skips the step, and SayHi retries it three seconds
        // later.
        if (Random.Range(0, 99) < 25 && !m_isHi)
        {
            SayHi();
            return;
        }
       
        if (!m_isLeft)
        {
            m_index++;
            if (m_index < m_objPos.Count)
            {
                m_tagPos = m_objPos[m_index];
            }
            else
            {
                TurnBody();
                return;
            }
        }
        else
        {
            // On the way back, reaching index 1 without a greeting forces one, so the greeting
            // happens before the walker leaves.
            if(m_index == 1 && !m_isHi)
            {
                SayHi();
                return;
            }
            m_index--;
            if(m_index >= 0)
            {
                m_tagPos = m_objPos[m_index];
            }
            else
            {
                Destroy(gameObject);
                return;
            }
           
        }
        if(m_action != null)
            m_action.PlayWalk();
        transform.localRotation = Quaternion.Euler(new Vector3(0, m_tagRot, 0));
        float distance = Vector3.Distance(transform.localPosition, m_tagPos);
        // Duration keeps the speed constant: 3 units away at speed 2 takes 1.5 s.
        float time = distance / m_speed;
       
        Tween tween = DOTween.To(() => transform.localPosition, ChangeMoveNum, m_tagPos, time);
        tween.OnComplete(Move);
        tween.SetEase(Ease.Linear);
    }

    private void ChangeMoveNum(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    private void SayHi()
    {
        m_isHi = true;
        if (m_action!=null)
        {
            transform.localRotation = Quaternion.Euler(new Vector3(-50, 0, 0));
            m_action.PlayPoolHi();
        }
        // The prop is added only when RoleSystem reports this m_roleId as owned.
        if (RoleSystem.GetInstance().RoleIsHave(m_roleId))
        {
            FishMainPanel mainPanel = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
            mainPanel.AddRoleProp(transform.position, true);
        }
        Invoke("Move", 3.0f);
    }
}
