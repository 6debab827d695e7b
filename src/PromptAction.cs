/*
 * Shows or hides a child "prompt" sign on a role or motor model. Setting IsVis true polls once a
 * second with InvokeRepeating, asking RoleSystem (when IsRole) or MotorSystem whether the sign
 * should show. Setting it false stops the polling and hides the sign right away.
 */
using UnityEngine;

public class PromptAction : MonoBehaviour
{

    private bool m_role = false;
    public bool IsRole { 
        set { m_role = value; }
        get { return m_role; }
    }

	private bool m_vis;

	public bool IsVis
	{
		set
		{
			 m_vis = value;
			if(m_vis)
			{
				// The first check runs immediately (delay 0), then every second.
				InvokeRepeating("ShowPrompt", 0.0f, 1.0f);
			}
			else
			{
				CancelInvoke("ShowPrompt");
				SetSignVisible(false);
			}
		}
		get
		{
			return m_vis;
		}
	}


	void Start () {
	
	}


	void ShowPrompt()
    {
		if(m_role)
        {
			if (Singleton<RoleSystem>.GetInstance().ShowSign())
			{
				Debug.Log("role show");
				SetSignVisible(true);
			}
			else
			{
				Debug.Log("role hide");
				SetSignVisible(false);
			}
		}
		else
        { 
			if(Singleton<MotorSystem>.GetInstance().ShowSign())
            {
				SetSignVisible(true);
            }
            else
            {
				SetSignVisible(false);
			}
        }
    }

	
    /// <summary>
    /// Roles keep the sign under hero/Bip001/prompt, while other models keep it as a direct child.
    /// IsRole must be set before IsVis, or the wrong path is searched.
    /// </summary>
    private void SetSignVisible(bool vis)
    {
		if(IsRole)
        {
			transform.Find("hero").Find("Bip001").Find("prompt").gameObject.SetActive(vis);
        }
		else
        {
			transform.Find("prompt").gameObject.SetActive(vis);
		}
    }
}
