/*
 * Shows the versus match result. The winner's name, secondary value and score fill the first slot
 * and the loser's fill the second, while both players' roles and motorboats are rendered into four
 * RenderImages. IsWin drives everything: it compares the score with the saved match data, plays
 * the matching open animation, schedules the win effect, sets the role animations and reports the
 * outcome to DanSystem. Once the open animation ends, a click or a 4-second timer closes the
 * panel. Closing disposes the four images and passes m_win to the callbacks from SetCallBack.
 */
using FairyGUI;
using System.Collections.Generic;
using static SystemTools;
using Talvenor.Z_phb;
using Talvenor.Z_VS;
using UnityEngine;

public class NewResultPanel : BasePanelManager
{
    private UI_vs_main_jiesuan m_result;

    /// <summary>
    /// Receives m_win after the panel closes; += lets several handlers register.
    /// </summary>
    private BoolCallBack m_callBack;

    private RenderImage m_role;
    private GameObject using_Role;
    private RenderImage m_otherRole;
    private GameObject using_Other;

    private RenderImage m_motor;
    private RenderImage m_otherMotor;

    /// <summary>
    /// Set by IsWin, and true on a tie as well.
    /// </summary>
    private bool m_win;
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_VS", "Z_VS", "vs_main_jiesuan");
        }
    }
    /// <summary>
    /// 设置判断输赢回调
    /// </summary>
    public void SetCallBack(BoolCallBack call)
    {
        m_callBack += call;
    }

    protected override void ViewInit()
    {
        m_result = m_mainView.ui as UI_vs_main_jiesuan;
    }
    /// <summary>
    /// 播胜利特效
    /// </summary>
    private void AddEff()
    {
        GameObject eff = SystemTools.GetEffectObject("vs");
        GoWrapper warp = new GoWrapper(eff);
        m_result.m_graph_eff.SetNativeObject(warp);
    }

    private void BindEvent()
    {
        m_result.onClick.Add(OnCloseClick);
        // Auto-closes after 4 seconds if nobody clicks. OnCloseClick cancels this pending call, so
        // a click before the timeout stops the timer from closing the panel again.
        Invoke("OnCloseClick", 4f);
    }
    public void IsWin(int score)
    {
        AudioManager.Instance.Play(223);
        MatchData data = Singleton<MatchSystem>.GetInstance().GetSaveMatchData();
        List<Dan_data> danData = ReadXml.Instance.m_danData;


        Dan_data dan = null;
        // The loop scans the whole list without breaking, so if several entries share m_formID the
        // last one is used. Its sorce_time is shown as the opponent's secondary value.
        for (int i = 0; i < danData.Count; i++)
        {
            if(danData[i].id == data.m_formID)
            {
                dan = danData[i];
            }
        }

        m_role = new RenderImage(m_result.m_n4);
        m_otherRole = new RenderImage(m_result.m_n8);

        m_motor = new RenderImage(m_result.m_n13);
        m_otherMotor = new RenderImage(m_result.m_n14);
        //本人赢了
        if (score >= data.m_otherScore)
        {
            (m_result.m_phb_ban_00 as UI_phb_ban_00).m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
            (m_result.m_phb_ban_00 as UI_phb_ban_00).m_Main_Title_05.text = GetScore().ToString();
            // A tie takes this branch, so a score of 120 against an m_otherScore of 120 puts the
            // player in the first slot and plays m_OpenPanel.
            m_result.m_Main_Title_01.text = score.ToString();

            (m_result.m_phb_ban_08 as UI_phb_ban_00).m_font_01.text = data.m_playName;
            (m_result.m_phb_ban_08 as UI_phb_ban_00).m_Main_Title_05.text = dan.sorce_time.ToString();
            m_result.m_Main_Title_02.text = data.m_otherScore.ToString();

            m_result.m_OpenPanel.Play(BindEvent);
            // In both branches the win effect is scheduled 3 seconds after IsWin, independent of
            // when the open animation ends.
            Invoke("AddEff", 3f);
        }
        else
        {
            (m_result.m_phb_ban_00 as UI_phb_ban_00).m_font_01.text = data.m_playName;
            (m_result.m_phb_ban_00 as UI_phb_ban_00).m_Main_Title_05.text = dan.sorce_time.ToString();
            m_result.m_Main_Title_01.text = data.m_otherScore.ToString();

            (m_result.m_phb_ban_08 as UI_phb_ban_00).m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
            (m_result.m_phb_ban_08 as UI_phb_ban_00).m_Main_Title_05.text = GetScore().ToString();
            m_result.m_Main_Title_02.text = score.ToString();

            // On a loss the other open animation plays, with the opponent in the first slot.
            m_result.m_OpenPanel_1.Play(BindEvent);
            Invoke("AddEff", 3f);
        }


        // The player's role id comes from GetUsingRole, and the opponent's comes from
        // m_otherUseRole in the saved match data.
        using_Role = m_role.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole()).role_model);
        using_Role.GetComponentInChildren<RoleAction>().m_roleId = Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole();
        m_role.SetRotate(Quaternion.Euler(new Vector3(0f, 170f, 0f)));
        m_role.SetRenderImagePos(new Vector3(-0.4f, -0.57f, 3.97f));

        using_Other = m_otherRole.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(data.m_otherUseRole).role_model);
        using_Other.GetComponentInChildren<RoleAction>().m_roleId = data.m_otherUseRole;
        m_otherRole.SetRotate(Quaternion.Euler(new Vector3(0, 170f, 0f)));
        m_otherRole.SetRenderImagePos(new Vector3(-0.4f, -0.57f, 3.97f));

        m_motor.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor()).motorboat_model);
        m_motor.SetRotate(Quaternion.Euler(new Vector3(-6f, 115f, -26f)));
        m_motor.SetRenderImagePos(new Vector3(-0.02f, -0.39f, 4.92f));

        m_otherMotor.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(data.m_otherUseMotor).motorboat_model);
        m_otherMotor.SetRotate(Quaternion.Euler(new Vector3(-6f, -93f, 30f)));
        m_otherMotor.SetRenderImagePos(new Vector3(-0.02f, -0.39f, 4.92f));

        // Uses the same comparison as the text layout above, so the role animations always match
        // the shown winner.
        if (score >= data.m_otherScore)
        {
            m_win = true;
            m_role._model.GetComponentInChildren<RoleAction>().PlayHappy();
            m_otherRole._model.GetComponentInChildren<RoleAction>().PlayFaild();
        }
        else
        {
            m_win = false;
            m_otherMotor.SetRotate(Quaternion.Euler(new Vector3(-6f, -93f, 30f)));
            m_role._model.GetComponentInChildren<RoleAction>().PlayFaild();
            m_otherRole._model.GetComponentInChildren<RoleAction>().PlayHappy();
        }
        // Each IsWin call reports the outcome to DanSystem and then calls NoneTry.
        Singleton<DanSystem>.GetInstance().SetDanDataPlus(m_win);
        Singleton<PlayerInfoSystem>.GetInstance().NoneTry();
    }
    /// <summary>
    /// 关闭
    /// </summary>
    private void OnCloseClick()
    {
        CancelInvoke("OnCloseClick");
        AudioManager.Instance.Play(137);
        ClosePanel();
    }
    private void ClosePanel()
    {
        // In this class ClosePanel is reached only through OnCloseClick, which BindEvent wires
        // only after IsWin's open animation, so all four images exist here.
        m_role.Dispose();
        m_otherRole.Dispose();
        m_otherMotor.Dispose();
        m_motor.Dispose();
        OnClosePanel();
        if (m_callBack != null)
        {
            // The callback runs after OnClosePanel and receives the stored result.
            m_callBack(m_win);
        }
    }
}
