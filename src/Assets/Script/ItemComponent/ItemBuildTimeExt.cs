/*
 * Floating countdown label for a pool part under construction. SetItemInfo finds the part's world
 * position in the pool table. Each update projects that position through GameCamera into the UI's
 * 720 by 1280 space, counts the remaining time down, and disposes the label at zero. Clicking
 * either bound button opens a prompt that can shorten the remaining time through the CutTime
 * callback.
 */
using System;
using System.Globalization;
using Talvenor.Cover;
using UnityEngine;

public class ItemBuildTimeExt : UI_yc_time
{
    private PoolInfo m_info;

    private Camera m_gameCamera;

    private int m_screeny;

    private int m_screenx;

    private float m_time;

    private string m_pos;

    private float m_waitTime = 4f;

    private float m_hideTime = 10f;

    private bool m_startTime;

    private float m_allTime;

    private bool m_startHide;

    public ItemBuildTimeExt()
    {
    }

    /// <summary>
    /// Caches the screen size once, so OnUpdate scales by the size at construction.
    /// </summary>
    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_screeny = UnityEngine.Screen.height;
        this.m_screenx = UnityEngine.Screen.width;
    }

    protected void CutTime(int time)
    {
        this.m_time -= time;
    }

    public void OnCutTimeClick()
    {
        CutTimePromptPanel cutTimePromptPanel = BasePanelManager.CreatePanel<CutTimePromptPanel>("CutTimePromptPanel", 0f);
        cutTimePromptPanel.SetInfo(this.m_time, this.m_info, new SystemTools.IntCallBack(this.CutTime));
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        if ((this.m_gameCamera != null))
        {
            string[] strArrays = this.m_pos.Split(new char[] { ',' });
            // The position is a comma-separated x,y,z string parsed with the invariant culture
            // every frame, so a decimal point reads the same under any locale.
            Vector3 vector3 = this.m_gameCamera.WorldToScreenPoint(new Vector3(float.Parse(strArrays[0], CultureInfo.InvariantCulture), float.Parse(strArrays[1], CultureInfo.InvariantCulture), float.Parse(strArrays[2], CultureInfo.InvariantCulture)));
            vector3 = new Vector3(vector3.x / (float)this.m_screenx * 720f, vector3.y / (float)this.m_screeny * 1280f, vector3.z);
            // Unity screen y grows upward while the UI's y grows downward, hence 1280 minus y; the
            // 110 and 70 terms are fixed offsets from the projected point.
            base.displayObject.SetPosition(vector3.x - base.width + 110f, 1280f - vector3.y - base.height - 70f, vector3.z);
            this.m_time -= Time.deltaTime;
            this.m_font_time.text = SystemTools.GetTimeString((int)this.m_time, ":");
            if (this.m_time <= 0f)
            {
                base.Dispose();
            }
        }
        // Two-phase timer sharing m_allTime. After 4 seconds it plays the button transition and
        // sets the controller to index 1, then after 10 more seconds returns it to 0; each switch
        // resets the accumulator.
        if (this.m_startTime)
        {
            this.m_allTime += Time.deltaTime;
            if (this.m_allTime > this.m_waitTime)
            {
                this.m_startTime = false;
                this.m_startHide = true;
                this.m_allTime = 0f;
                this.m_yc_cover_button_05.m_t0.Play();
                this.m_c1.selectedIndex = 1;
            }
        }
        if (this.m_startHide)
        {
            this.m_allTime += Time.deltaTime;
            if (this.m_allTime > this.m_hideTime)
            {
                this.m_startHide = false;
                this.m_allTime = 0f;
                this.m_c1.selectedIndex = 0;
            }
        }
    }

    public void SetItemInfo(PoolPartType info, float time, int poolID)
    {
        // The hint timer starts only if the level three tutorial is already done.
        this.m_startTime = Singleton<TeachSystem>.GetInstance().GetData().m_levelThree;
        this.m_time = time;
        this.m_gameCamera = GameObject.Find("GameCamera").GetComponent<Camera>();
        for (int i = 0; i < ReadXml.Instance.m_poolInfo.Count; i++)
        {
            if (PoolInfo.GetPartType(ReadXml.Instance.m_poolInfo[i].up_point) != info || ReadXml.Instance.m_poolInfo[i].pool_id != poolID)
            {
                continue;
            }
            this.m_info = ReadXml.Instance.m_poolInfo[i];
            this.m_pos = this.m_info.levelUp_pos;
            break;
        }
        this.BindEvent();
    }

    private void BindEvent()
    {
        this.m_yc_zuanshi_1.onClick.Add(new FairyGUI.EventCallback0(this.OnCutTimeClick));
        this.m_yc_cover_button_05.onClick.Add(new FairyGUI.EventCallback0(this.OnCutTimeClick));
    }
}
