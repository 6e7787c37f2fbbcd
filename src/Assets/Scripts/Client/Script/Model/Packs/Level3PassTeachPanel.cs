/*
 * Drives a longer typed tutorial from the m_teachPlot rows whose type is 9, with four hand
 * animations and the hero model. The view starts at sorting order 99. Each click can fire a hook
 * tied to the row being left: fish callbacks at rows 1 and 3, mission callbacks at rows 5 and 7,
 * and the start-game callback at row 9. Leaving row 8 instead makes the view non-opaque, drops its
 * order below the controller's value and calls LevelThreeTeach. Closing disposes the model and
 * fires no callback of its own.
 */
using System.Collections.Generic;
using Talvenor.Z_Jiaoxue;
using UnityEngine;

public class Level3PassTeachPanel : BasePanelManager
{
	UI_jiaoxue_z_Mlevel_03 m_panel;
	private int m_index;
	private int m_textNum;
	private RenderImage m_model;
	private SystemTools.VoidCallBack m_fishCall;
	private SystemTools.VoidCallBack m_fishCloseCall;
	private SystemTools.VoidCallBack m_missionCall;
	private SystemTools.VoidCallBack m_missionCloseCall;
	private SystemTools.VoidCallBack m_startGameCall;

	List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();

	public Level3PassTeachPanel()
	{

	}

	public void SetStartGameCall(SystemTools.VoidCallBack call)
	{
		m_startGameCall += call;
	}

	public void SetMissionCloseCall(SystemTools.VoidCallBack call)
	{
		m_missionCloseCall += call;
	}

	public void SetMissionCall(SystemTools.VoidCallBack call)
	{
		m_missionCall += call;
	}

	public void SetFishCall(SystemTools.VoidCallBack call)
	{
		m_fishCall += call;
	}

	public void SetFishCloseCall(SystemTools.VoidCallBack call)
	{
		m_fishCloseCall += call;
	}

	protected override PackageDat package
	{
		get { return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_03"); }
	}

	protected override void ViewInit()
	{
		InitData();
		m_panel = (UI_jiaoxue_z_Mlevel_03)m_mainView.ui;
		m_model = new RenderImage(m_panel.m_model_01);
		m_panel.m_Jiaoxue_shou.m_t0.Play();
		m_panel.m_Jiaoxue_shou2.m_t0.Play();
		m_panel.m_Jiaoxue_shou3.m_t0.Play();
		m_panel.m_Jiaoxue_shou4.m_t0.Play();
		// Row 8 later replaces this order with a value from GameUIPanelController.
		m_mainView.SetSortingOrder(99, true);
		ShowModel();
		InitFace();
	}

	private void BindEvent()
	{
		m_panel.onClick.Add(OnNextClick);
	}

	private void RemoveEvent()
	{
		m_panel.onClick.Remove(OnNextClick);
	}

	void InitData()
	{
		Dictionary<int, Game_teachPlot> teachPlot = ReadXml.Instance.m_teachPlot;
		foreach (KeyValuePair<int, Game_teachPlot> item in teachPlot)
		{
			if (item.Value.type == 9)
			{
				// Hook indexes below refer to positions in this filtered list, in dictionary
				// enumeration order.
				m_allTeachData.Add(item.Value);
			}
		}
	}

	private void InitFace()
	{
		m_panel.m_c1.selectedIndex = m_allTeachData[m_index].ctrlIndex;
		ShowText();
	}

	private void ShowText()
	{
		m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
		m_textNum = 0;
		// Typing restarts for every row, and the click is rebound only once the text is complete.
		InvokeRepeating("showText", 0f, 0.01f);
	}

	void showText()
	{
		if (m_textNum <= m_allTeachData[m_index].desc.Length)
		{
			m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
		}
		else
		{
			UI_con_next con_Next = UI_con_next.CreateInstance();
			m_panel.m_Jiaoxue_talk.m_con_next.AddChild(con_Next);
			BindEvent();
			CancelInvoke("showText");
		}
		m_textNum++;
	}

	void OnNextClick()
	{
		// These are independent checks on the row being left, so at most one hook matches per
		// click. A null callback is simply skipped.
		if (m_index == 1 && m_fishCall != null)
		{
			m_fishCall();
		}
		if (m_index == 3 && m_fishCloseCall != null)
		{
			m_fishCloseCall();
		}
		if (m_index == 5 && m_missionCall != null)
		{
			m_missionCall();
		}
		if (m_index == 7 && m_missionCloseCall != null)
		{
			m_missionCloseCall();
		}
		// With opaque false, clicks on the view's empty areas can reach what is beneath. The order
		// becomes one below AddPanelZorder's return; for example, a return of 50 gives 49.
		if (m_index == 8)
		{
			m_panel.opaque = false;
			m_mainView.SetSortingOrder(GameUIPanelController.Instance.AddPanelZorder() - 1, true);
			TeachSystem.GetInstance().LevelThreeTeach();
		}
		if (m_index == 9 && m_startGameCall != null)
		{
			m_startGameCall();
        }
        // The hooks above always run before the index moves, including on the final click that
        // closes the panel.
        if (this.m_index < this.m_allTeachData.Count - 1)
		{
			m_index++;
			RemoveEvent();
			InitFace();
		}
		else
		{
			ClosePanel();
		}
	}

	void ClosePanel()
	{
		// AddPanelZorder is called again here and its return value is not used.
		GameUIPanelController.Instance.AddPanelZorder();
		m_model.Dispose();
		OnClosePanel();
	}

	public void ShowModel()
	{
		if (m_model != null)
		{
			GameObject roleGobj = m_model.LoadRoleModel("hero_01_1");
			roleGobj.GetComponentInChildren<RoleAction>().m_roleId = 701001;
			roleGobj.GetComponentInChildren<RoleAction>().PlayName();
			m_model.SetRotate(Quaternion.Euler(new Vector3(0f, 170f, 0f)));
			m_model.SetRenderImagePos(new Vector3(-0.72f, -1.64f, 6.9f));
		}
	}
}
