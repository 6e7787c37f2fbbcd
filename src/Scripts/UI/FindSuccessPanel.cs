/*
 * Builds the versus screen shown once a match is found. Four render images hold the player's and
 * the opponent's role and motorboat. Two banners show both names and scores, and a "vs" effect
 * object fills the effect graph. Opponent data comes from MatchSystem's virtual match data. Two
 * timers follow ViewInit: a sound at 0.5 seconds, and JumpToGame at 4 seconds, which enters the
 * level and closes all panels. ClosePanel is registered as a PanelManager close callback and
 * disposes the four render images.
 */
using UnityEngine;
using Talvenor.Z_VS;

public class FindSuccessPanel : BasePanelManager
{
    UI_vs_main_duizhan m_success;
    RenderImage m_role;
    GameObject using_Role;
    RenderImage m_motor;

    RenderImage m_otherRole;
    RenderImage m_otherMotor;

    public FindSuccessPanel()
    {

    }

    protected override PackageDat package { get { return new PackageDat("fairyGui/Z_VS", "Z_VS", "vs_main_duizhan"); } }
    protected override void ViewInit()
    {
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        m_success = (UI_vs_main_duizhan)m_mainView.ui;
        m_role = new RenderImage(m_success.m_graph_myRole);
        m_motor = new RenderImage(m_success.m_graph_myMotor);
        m_otherRole = new RenderImage(m_success.m_graph_otherRole);
        m_otherMotor = new RenderImage(m_success.m_graph_otherMotor);
        m_success.m_OpenPanel.Play();
        SetFaceInfo();
        AddEff();
        Invoke("JumpToGame", 4.0f);
        Invoke("AddSound", 0.5f);
    }

    protected override void ExtendInit() 
    {
        FairyGUI.UIPackage.AddPackage("fairyGui/Z_phb");
    }

    void AddSound()
    {
        AudioManager.Instance.Play(224);
    }

    void AddEff()
    {
        var temp = SystemTools.GetEffectObject("vs");
        FairyGUI.GoWrapper tempGo = new FairyGUI.GoWrapper(temp);
        // The effect prefab is wrapped in a GoWrapper so that FairyGUI can show a Unity GameObject
        // inside the m_graph_eff placeholder.
        m_success.m_graph_eff.SetNativeObject(tempGo as FairyGUI.DisplayObject);
    }

    void SetFaceInfo()
    {
        using_Role = m_role.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole()).role_model);
        using_Role.GetComponentInChildren<RoleAction>().m_roleId = Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole();
        m_role.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
        m_role.SetRenderImagePos(new Vector3(-0.4f, -0.57f, 3.97f));
        m_role._model.GetComponentInChildren<RoleAction>().MainPlaySpacial();
        m_motor.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor()).motorboat_model);
        m_motor.SetRotate(Quaternion.Euler(new Vector3(-6, 115, -26)));
        m_motor.SetRenderImagePos(new Vector3(-0.02f, -0.39f, 4.92f));
        ((m_success.m_phb_ban_00 as Talvenor.Z_phb.UI_phb_ban_00)).m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        (((m_success.m_phb_ban_00 as Talvenor.Z_phb.UI_phb_ban_00)).m_Main_Title_05).text = SystemTools.GetScore().ToString();

        MatchData mData = Singleton<MatchSystem>.GetInstance().GetMatchVirtualData();
        GameObject tempRole = m_otherRole.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(mData.m_otherUseRole).role_model);
        tempRole.GetComponentInChildren<RoleAction>().m_roleId = mData.m_otherUseRole;
        m_otherRole.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
        m_otherRole.SetRenderImagePos(new Vector3(-0.4f, -0.57f, 3.97f));
        m_otherRole._model.GetComponentInChildren<RoleAction>().MainPlaySpacial();
        m_otherMotor.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(mData.m_otherUseMotor).motorboat_model);
        // The opponent's motorboat uses its own rotation instead of the player's (-6, 115, -26),
        // while the role rotations and positions are the same on both sides.
        m_otherMotor.SetRotate(Quaternion.Euler(new Vector3(-6, -93, 30)));
        m_otherMotor.SetRenderImagePos(new Vector3(-0.02f, -0.39f, 4.92f));
        // Finds the opponent's score by matching mData.m_formID against each dan entry's id. If
        // several entries match, the last one wins; if none match, the banner keeps its existing
        // text.
        for (int i = 0; i < ReadXml.Instance.m_danData.Count; i++)
        {
            if (ReadXml.Instance.m_danData[i].id == mData.m_formID)
            {
                (((m_success.m_phb_ban_01 as Talvenor.Z_phb.UI_phb_ban_00)).m_Main_Title_05).text = ReadXml.Instance.m_danData[i].sorce_time.ToString();
            }
        }
            
        ((m_success.m_phb_ban_01 as Talvenor.Z_phb.UI_phb_ban_00)).m_font_01.text = mData.m_playName;

        // Both icon loaders get the same URL, taken from the local player's current dan rather
        // than from the opponent's data.
        var url = FairyGUI.UIPackage.GetItemURL("Z_phb", Singleton<DanSystem>.GetInstance().GetNowDan().icon_name);
        m_success.m_loader_icon.url = url;
        m_success.m_loader_icon1.url = url;
    }

    void JumpToGame()
    {
        // The PanelManager flags are cleared before roleGoinLevel is called. CloseAllPanel comes
        // last, after the scene id is set to 3.
        Singleton<PanelManager>.GetInstance().ShowResult = false;
        Singleton<PanelManager>.GetInstance().GoToMap = false;
        Tools.roleGoinLevel(GameModelType.GameModelType_Nolmal, "2");
        Global.Instance.CurrentSceneId = 3;
        Singleton<PanelManager>.GetInstance().CloseAllPanel();
    }

    void ClosePanel()
    {
        m_role.Dispose();
        m_motor.Dispose();
        m_otherRole.Dispose();
        m_otherMotor.Dispose();
    }
}
