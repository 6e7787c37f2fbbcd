/*
 * Shows a reward screen with a hero and, optionally, a boat model. OnInitGetModel creates each
 * model from Resources under its parent when its id is found in ReadXml, plays the hero's Happy
 * action and opens the UI with ScaleAnimation. The continue button lifts the game pause and hides
 * the models and the panel.
 */
using UnityEngine;

public class GamingGetModelMannger : MonoBehaviour
{
	public Transform heroModelParent;
	public Transform motorModelParent;
	
	private GameObject ui_obj;
	private GameObject buttonGoOn;
	private GameObject p_heromodel;
	private GameObject p_motormodel;
	void Awake ()
	{
		Transform p_ui=transform.Find("ui");
		ui_obj=p_ui.gameObject;
		buttonGoOn=p_ui.Find("ButtoGoon").gameObject;
		UIEventListener.Get(buttonGoOn).onClick=onClickGoOn;
	}
	//组件赋值
	public void OnInitGetModel(int heroname,int motorname=0)
	{
		// Each model is created only when its id is found, so the default motorname 0 shows a boat
		// only if 0 is a boat id.
		if(ReadXml.Instance.m_Role.ContainsKey(heroname))
		{
			role p_data=ReadXml.Instance.m_Role[heroname];
			p_heromodel=Instantiate(Resources.Load("modelPref/ShowRole/"+p_data.role_model),heroModelParent) as GameObject;
			p_heromodel.transform.localPosition=Vector3.zero;
			p_heromodel.transform.localRotation=Quaternion.Euler(Vector3.zero);
			p_heromodel.transform.localScale=Vector3.one;
			p_heromodel.GetComponentInChildren<ToolsRoleAction>().Play("Happy",false);
		}

		if(ReadXml.Instance.m_motorboat.ContainsKey(motorname))
		{
			motorboat p_data=ReadXml.Instance.m_motorboat[motorname];
			p_motormodel=Instantiate(Resources.Load("modelPref/ShowMotor/"+p_data.motorboat_model),motorModelParent) as GameObject;
			p_motormodel.transform.localPosition=Vector3.zero;
			p_motormodel.transform.localRotation=Quaternion.Euler(Vector3.zero);
			p_motormodel.transform.localScale=Vector3.one;
		}
		ScaleAnimation.Get(ui_obj);
	}

	void onClickGoOn(GameObject p_t)
	{
		AudioManager.Instance.playButtonClick(1f);
    // Lifts the global pause, letting scripts that check IsGamePause, such as the fish panel, run
    // again.
    Global.Instance.IsGamePause=false;
		if(p_heromodel!=null){p_heromodel.SetActive(false);}
		if(p_motormodel!=null){p_motormodel.SetActive(false);}
		gameObject.SetActive(false);
	}
}
