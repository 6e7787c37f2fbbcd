/*
 * Runs a scripted tutorial dialogue beside a rendered hero model, using the m_teachPlot rows whose
 * type is 7. For each row, InitFace selects the row's controller page and types its desc one
 * character per tick. A click is accepted only after the text finishes. A click on any row but the
 * last moves to the next row. A click on the last row disposes the model, closes the view and
 * fires the close callbacks. Leaving row 1 also fires the level-up callbacks and
 * TeachSystem.LevelOneTeach.
 */
using System.Collections.Generic;
using Talvenor.Z_Jiaoxue;
using UnityEngine;

public class Level1PassTeachPanel : BasePanelManager
{
	UI_jiaoxue_z_Mlevel_01 m_panel;
	private int m_index;
	private int m_textNum;
	private RenderImage m_model;
	private SystemTools.VoidCallBack m_levelUpCall;
	private SystemTools.VoidCallBack m_closeCall;

	List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();

	public Level1PassTeachPanel()
	{
	}

	public void SetCloseCall(SystemTools.VoidCallBack call)
	{
		m_closeCall += call;
	}

	public void SetLevelUpCall(SystemTools.VoidCallBack call)
	{
		m_levelUpCall += call;
	}

	protected override PackageDat package
	{
		get
		{
			return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_01");
		}
	}

	protected override void ViewInit()
	{
		InitData();
		m_panel = (UI_jiaoxue_z_Mlevel_01)m_mainView.ui;
		m_model = new RenderImage(m_panel.m_model_01);
		m_panel.m_Jiaoxue_shou.m_t0.Play();
		m_panel.m_Jiaoxue_shou2.m_t0.Play();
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
		// m_index walks these rows in the order the dictionary enumerates them.
		Dictionary<int, Game_teachPlot> teachPlot = ReadXml.Instance.m_teachPlot;
		foreach (KeyValuePair<int, Game_teachPlot> item in teachPlot)
		{
			if (item.Value.type == 7)
			{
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
		// Unity's InvokeRepeating finds showText by its name string, so renaming that method stops
		// the typing without a compile error.
		InvokeRepeating("showText", 0f, 0.01f);
	}

	void showText()
	{
		// m_textNum runs from 0 to Length inclusive, so the last tick shows the whole desc. For
		// example, "abc" shows "", "a", "ab", "abc". On the fifth tick, the next marker appears,
		// the click is bound and the repeat is cancelled.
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
		// The check uses the row being left, so this fires on the click that ends row 1, before
		// m_index moves on.
		if (m_index == 1 && m_levelUpCall != null)
		{
			m_levelUpCall();
			TeachSystem.GetInstance().LevelOneTeach();
		}
		if (m_index < m_allTeachData.Count - 1)
		{
			m_index++;
			// Unbinding before InitFace means a row cannot be skipped until its text finishes and
			// showText binds the click again.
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
		// The model is disposed before the view closes, and the close callbacks run last.
		m_model.Dispose();
		OnClosePanel();
		if (m_closeCall != null)
		{
			m_closeCall();
		}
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
