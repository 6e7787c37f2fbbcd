/*
 * Runs a tutorial dialogue over a rendered hero model. Every teach entry of type 11 is shown in
 * turn, with its text typed out one character at a time. A click moves to the next entry only
 * after the current text has finished. After the last entry the model is disposed, the panel
 * closes and the teach system's RoleTeach is called.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor.Z_Jiaoxue;
using UnityEngine;

public class RoleTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_Mlevel_04 m_panel;
    /// <summary>
    /// Index into m_allTeachData, starting at the first entry. Showing text assumes at least one
    /// type-11 entry exists.
    /// </summary>
    private int m_index;
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();
    /// <summary>
    /// Number of characters currently revealed by showText.
    /// </summary>
    private int m_textNum;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_04");
        }
    }

    private RenderImage m_model;

    protected override void ViewInit()
    {
        m_panel = (UI_jiaoxue_z_Mlevel_04)m_mainView.ui;
        InitData();
        // The RenderImage must exist before ShowModel, which skips loading when m_model is null.
        m_model = new RenderImage(m_panel.m_model_01);
        ShowModel();
        InitFace();
    }

    private void InitFace()
    {
        ShowText();
    }

    private void InitData()
    {
        Dictionary<int, Game_teachPlot> dic = ReadXml.Instance.m_teachPlot;
        foreach (KeyValuePair<int, Game_teachPlot> c in dic)
        {
            // Entries keep the dictionary's enumeration order.
            if (c.Value.type == 11)
            {
                m_allTeachData.Add(c.Value);
            }
        }
    }

    private void BindEvent()
    {
        m_panel.onClick.Add(OnNextClick);
    }

    private void RemoveEvent()
    {
        m_panel.onClick.Remove(OnNextClick);
    }

    private void ShowText()
    {
        m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
        m_textNum = 0;
        // Ticks every 0.01 seconds, starting immediately.
        InvokeRepeating("showText", 0, 0.01f);
    }

    private void showText()
    {
        // Using <= shows the full text once. For a 3-character desc the ticks show 0 to 3
        // characters, and the fifth tick adds the next indicator and enables clicks.
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next con = UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(con);
            BindEvent();
            CancelInvoke("showText");
        }
        m_textNum++;
    }

    private void OnNextClick()
    {
        if (m_index < m_allTeachData.Count - 1)
        {
            m_index++;
            // The click is unbound before the next text starts, so clicks are ignored while it
            // types.
            RemoveEvent();
            InitFace();
        }
        else
        {
            // The model is disposed here, before TeachSystem is told the tutorial ended.
            ClosePanel();
            Singleton<TeachSystem>.GetInstance().RoleTeach();
        }
    }

    private void ClosePanel()
    {
        m_model.Dispose();
        OnClosePanel(0);
    }

    public void ShowModel()
    {
        if (m_model != null)
        {

            GameObject obj = m_model.LoadRoleModel("hero_01_1");
            // The role id is set before PlayName on the same RoleAction component.
            obj.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            obj.GetComponentInChildren<RoleAction>().PlayName();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.64f, 6.9f));
        }
    }

}
