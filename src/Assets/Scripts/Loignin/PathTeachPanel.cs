/*
 * Runs a click-through tutorial dialogue built from every teach-plot entry of type 10, shown
 * beside a rendered hero model. Each step sets controller m_c1 to the step's ctrlIndex and types
 * out its desc one character per repeating invoke. Only once the text is complete does a next
 * marker appear and the panel's click handler get bound. Clicking advances to the next step; after
 * the last step the panel disposes the model, closes and calls TeachSystem.PathTeach.
 */
using System.Collections.Generic;
using static SystemTools;
using Talvenor.Z_Jiaoxue;
using UnityEngine;
public class PathTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_Mlevel_03_1 m_panel;

    /// <summary>
    /// Steps are kept in the dictionary's enumeration order, and m_index points at the current one.
    /// </summary>
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();

    private int m_index;

    private int m_textNum;

    private RenderImage m_model;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_Mlevel_03_1");
        }
    }

    protected override void ViewInit()
    {
        InitData();
        m_panel = m_mainView.ui as UI_jiaoxue_z_Mlevel_03_1;
        m_model = new RenderImage(m_panel.m_model_01);

        m_panel.m_Jiaoxue_shou1.m_t0.Play();
        m_panel.m_Jiaoxue_shou2.m_t0.Play();
        m_panel.m_Jiaoxue_shou3.m_t0.Play();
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

    private void InitData()
    {
        Dictionary<int, Game_teachPlot> infos = ReadXml.Instance.m_teachPlot;
        foreach (var item in infos)
        {
            if (item.Value.type == 10)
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

    /// <summary>
    /// Clearing the next marker and resetting the counter restarts typing for the new step.
    /// showText is then called by name every 0.01 seconds until it cancels itself.
    /// </summary>
    private void ShowText()
    {

        m_panel.m_Jiaoxue_talk.m_con_next.RemoveChildren();
        m_textNum = 0;
        InvokeRepeating("showText", 0, 0.01f);
    }

    private void showText()
    {
        // m_textNum runs from 0 up to desc.Length inclusive, so Substring stays in range. For a
        // desc of length 3 the label shows 0, 1, 2 and 3 characters; the fifth call adds the
        // marker, binds the click and stops the repeat.
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next next = UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(next);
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
            // Unbinding before InitFace stops clicks from skipping a step while its text is still
            // typing. showText binds the handler again when typing is done.
            RemoveEvent();
            InitFace();
        }
        else
        {
            
            ClosePanel();
            Singleton<TeachSystem>.GetInstance().PathTeach();
        }
    }
    private void ClosePanel()
    {
        // The rendered model is released before the panel closes.
        m_model.Dispose();
        OnClosePanel();
    }

    public void ShowModel()
    {
        if (m_model != null)
        {
            GameObject model4 = m_model.LoadRoleModel("hero_01_1");
            model4.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            model4.GetComponentInChildren<RoleAction>().PlayName();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0f, 170f, 0f)));
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.64f, 6.9f));
        }
    }
}
