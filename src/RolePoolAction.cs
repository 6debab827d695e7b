/*
 * Walks a character back and forth along local x between −10 and 10 using DOTween. Move picks a
 * random target toward the current heading and tweens x there at m_speed units per second. Turn
 * then decides the next step: turn around at an edge, greet with a 25% chance, or walk on. SayHi
 * greets at most once and resumes walking after 3 s. The second time an edge is reached, TurnBody
 * destroys the object.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class RolePoolAction : MonoBehaviour
{

	private RoleAction m_action;
   
    /// <summary>
    /// X target of the current walking leg.
    /// </summary>
    private float m_tagPos;
    private float m_tagRot = 90;
    private bool m_isLeft;
    private float m_speed;
    public int m_roleId;
    private bool m_isTurn = false;
    private bool m_isHi = false;
    private Camera m_gameCamera;

    // Use this for initialization
    void Start()
    {
        // Starts at the right edge with m_isLeft true, so the first leg heads toward −10.
        transform.localPosition = new Vector3(10, 0.5f, 0.7f);
        transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        m_isLeft = true;
        m_tagRot = -90;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 90.0f, 0));
        m_speed = 2.0f;
        m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        Move();
    }

	public void SetInfo(RoleAction action)
    {
		m_action = action;
    }

    /// <summary>
    /// The second turn destroys the walker, so each one crosses once, comes back, and leaves.
    /// </summary>
    void TurnBody()
    {
        if (!m_isTurn)
        {
            m_isTurn = true;
        }
        else
        {
            GameObject.Destroy(gameObject);
            return;
        }
        // Flips the heading and tweens the yaw to its negation over 1 s, for example −90 to 90,
        // then walks again.
        m_isLeft = !m_isLeft;
        float startRot = m_tagRot;
        m_tagRot = -m_tagRot;

        TweenerCore<float, float, FloatOptions> tw = DOTween.To(() => startRot, ChangeBodyNum, m_tagRot, 1.0f);
        tw.OnComplete(Move);
        tw.SetEase(Ease.Linear);

    }

    void ChangeBodyNum(float num)
    {
        transform.localRotation = Quaternion.Euler(new Vector3(0, num, 0));
    }

    void Move()
    {
        float startX = transform.localPosition.x;
        if (!m_isLeft)
        {
            // Right-bound legs pick a target in [x, 10] and left-bound legs in [−10, x], so a
            // walker never leaves that span.
            m_tagPos = Random.Range(transform.localPosition.x, 10);
        }
        else
        {
            m_tagPos = Random.Range(-10, transform.localPosition.x);
        }

        // A right-bound target beyond 9 triggers a greeting instead of the walk, if the walker
        // hasn't greeted yet.
        if (m_tagPos > 9 && !m_isLeft && !m_isHi)
        {
            SayHi();
        }
        else
        {

			if(m_action!=null)
			{
				m_action.PlayWalk();
			}
            transform.localRotation = Quaternion.Euler(new Vector3(0, m_tagRot, 0));
            float dis = Mathf.Abs(m_tagPos - startX);
            // Duration keeps speed constant: 6 units at speed 2 takes 3 s.
            float time = dis / m_speed;
            TweenerCore<float, float, FloatOptions> tw = DOTween.To(() => startX, ChangeMoveNum, m_tagPos, time);
            tw.OnComplete(Turn);
            tw.SetEase(Ease.Linear);
        }
    }

    void ChangeMoveNum(float num)
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(num, pos.y, pos.z);
    }
    void Turn()
    {
        float x = transform.localPosition.x;
        // Acts only when the walker has reached its target within 0.1.
        if (Mathf.Abs(x - m_tagPos) < 0.1)
        {
            // True when x < −9.8 or x > 9.8, meaning an edge was reached.
            if (x + 10 < 0.2f || x - 10 > -0.2f)
            {
                TurnBody();
            }
            else
            {
                // The range 0–99 and the "< 25" check give a 25% chance to greet.
                int numPer = Random.Range(0, 100);
                if (numPer < 25 && !m_isHi)
                {
                    SayHi();
                }
                else
                {
                    Move();
                }
            }

        }
    }

	 void SayHi()
    {
        m_isHi = true;
		if(m_action!=null)
        {
            transform.localRotation = Quaternion.Euler(new Vector3(-50, 0, 0));
			m_action.PlayPoolHi();
        }
        // Spawns a role prop at the walker's world position only if the player owns this role.
        if (Singleton<RoleSystem>.GetInstance().RoleIsHave(m_roleId))
        {
            FishMainPanel scene = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
            scene.AddRoleProp(transform.position, true);
        }
        // m_isHi stays true, so after this pause the walker never greets again.
        Invoke("Move", 3.0f);
    }

}
