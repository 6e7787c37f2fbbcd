/*
 * Shows or hides a prompt marker on a role or motor model by asking, once a second, whether the
 * owning system wants a sign shown. Setting IsVis starts or stops this polling. IsRole chooses
 * both which system is asked and the child path of the marker.
 */
using UnityEngine;

public class PromptAction : MonoBehaviour {

    private bool m_role;

    private bool m_vis;


    void Start()
    {
       
    }
    public bool IsRole { get { return m_role; } set { m_role = value; } }

	public bool IsVis
    {
        get { return m_vis; }
        set
        {

            m_vis = value;
            if (m_vis)
            {
                // The first check runs immediately, then once every second.
                InvokeRepeating("ShowPrompt", 0, 1);
            }
            else
            {
                // Cancelling also hides the marker at once, since the last poll may have left it
                // shown.
                CancelInvoke("ShowPrompt");
                SetSignVisible(false);
            }

        }
    }

    private void ShowPrompt()
    {
        if (m_role)
        {
            if (Singleton<RoleSystem>.GetInstance().ShowSign())
            {  Debug.Log("role show");
                SetSignVisible(true);
            }
            else
            {Debug.Log("role hide");
                SetSignVisible(false);
            }
        }
        else
        {
            if (Singleton<MotorSystem>.GetInstance().ShowSign())
            {
                SetSignVisible(true);
            }
            else
            {
                SetSignVisible(false);
            }
        }
    }

    private void SetSignVisible(bool vis)
    {
        if (IsRole)
        {
            // Role models carry the marker under hero/Bip001. Find returns null for a missing
            // link, and the next call on it then throws.
            transform.Find("hero").Find("Bip001").Find("prompt").gameObject.SetActive(vis);
        }
        else
        {
            transform.Find("prompt").gameObject.SetActive(vis);
        }

    }
    
	
	
}
