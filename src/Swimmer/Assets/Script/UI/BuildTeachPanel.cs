/*
 * Runs a build tutorial as a series of dialog pages taken from every teach-plot entry of type 6.
 * Each page sets controller m_c1 and types its text out on a repeating invoke. Once the full text
 * shows, a next marker appears and a click on the panel moves to the next page. After the last
 * page the panel disposes its hero model, closes, runs the close callbacks and calls TeachSystem's
 * BuildTeach.
 */
using Talvenor.Z_Jiaoxue;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

public class BuildTeachPanel : BasePanelManager
{
    private UI_jiaoxue_z_jianzao m_panel;

    private int m_index;

    private int m_textNum;

    private RenderImage m_model;

    private SystemTools.VoidCallBack m_closeCallBack;

    /// <summary>
    /// Pages in the order m_teachPlot yields them; m_index indexes this list, so InitFace needs at
    /// least one type-6 entry.
    /// </summary>
    private List<Game_teachPlot> m_allTeachData = new List<Game_teachPlot>();

    public void SetCloseCall(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_Jiaoxue", "Z_Jiaoxue", "jiaoxue_z_jianzao");
        }
    }

    protected override void ViewInit()
    {
        InitData();
        m_panel = (UI_jiaoxue_z_jianzao)m_mainView.ui;
        m_model = new RenderImage(m_panel.m_model_01);
        m_panel.m_Jiaoxue_shou1.m_t0.Play();
        m_panel.m_Jiaoxue_shou2.m_t0.Play();
        m_panel.m_Jiaoxue_shou3.m_t0.Play();
        m_panel.m_Jiaoxue_shou4.m_t0.Play();
        m_panel.m_Jiaoxue_shou5.m_t0.Play();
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
        var data = ReadXml.Instance.m_teachPlot;
        foreach (var item in data)
        {
            if (item.Value.type == 6)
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
        // The method is started by name, so the string must match showText below; it ticks every
        // 0.01 s.
        InvokeRepeating("showText", 0, 0.01f);
    }
    private void showText()
    {
        // The test is <= so the last tick shows the whole text: a 3-character desc shows lengths 0
        // to 3 over four ticks, and the fifth tick adds the marker.
        if (m_textNum <= m_allTeachData[m_index].desc.Length)
        {
            m_panel.m_Jiaoxue_talk.m_font_talk.text = m_allTeachData[m_index].desc.Substring(0, m_textNum);
        }
        else
        {
            UI_con_next next = UI_con_next.CreateInstance();
            m_panel.m_Jiaoxue_talk.m_con_next.AddChild(next);
            // The click handler is bound only after the text is complete, so clicks while typing
            // do nothing; OnNextClick unbinds it before the next page.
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
            RemoveEvent();
            InitFace();
        }
        else
        {
            ClosePanel();
            Singleton<TeachSystem>.GetInstance().BuildTeach();
        }
    }

    private void ClosePanel()
    {
        m_model.Dispose();
        OnClosePanel(0);
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }

    public void ShowModel()
    {
        if (m_model != null)
        {
            GameObject model = m_model.LoadRoleModel("hero_01_1");
            model.GetComponentInChildren<RoleAction>().m_roleId = 701001;
            model.GetComponentInChildren<RoleAction>().PlayName();
            m_model.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
            m_model.SetRenderImagePos(new Vector3(-0.72f, -1.64f, 6.9f));
        }
    }
}
