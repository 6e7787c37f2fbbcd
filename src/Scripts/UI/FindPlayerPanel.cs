/*
 * Runs the opponent search screen. It shows the local player's name and score, and renders the
 * player's role and motorboat into two render images. After a random wait of 1 to 3 seconds it
 * opens FindSuccessPanel. ViewInit registers ClosePanel with PanelManager; ClosePanel disposes
 * both render images and unregisters itself before closing.
 */
using UnityEngine;
using Talvenor.Z_VS;

public class FindPlayerPanel : BasePanelManager
{
    UI_vs_main_sousuo m_search;
    RenderImage m_role;
    GameObject using_Role;
    RenderImage m_motor;

    public FindPlayerPanel()
    {

    }

    protected override PackageDat package { get { return new PackageDat("fairyGui/Z_VS", "Z_VS", "vs_main_sousuo"); } }
    protected override void ViewInit()
    {
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        m_search = (UI_vs_main_sousuo)m_mainView.ui;
        m_role = new RenderImage(m_search.m_graph_role);
        m_motor = new RenderImage(m_search.m_graph_motor);
        m_search.m_OpenPanel.Play();
        SetPlayerInfo();

        // Random.Range with float arguments picks the delay anywhere between 1.0 and 3.0 seconds.
        Invoke("FindSuccess", Random.Range(1.0f, 3.0f));
        
        AudioManager.Instance.Play(225);
    }

    void SetPlayerInfo()
    {
        ((m_search.m_phb_ban_00 as Talvenor.Z_phb.UI_phb_ban_00)).m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        (((m_search.m_phb_ban_00 as Talvenor.Z_phb.UI_phb_ban_00)).m_Main_Title_05).text = SystemTools.GetScore().ToString();
        using_Role = m_role.LoadRoleModel(Singleton<RoleSystem>.GetInstance().GetRoleInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole()).role_model);
        // The loaded model's RoleAction gets the same role id that was used to choose the model.
        using_Role.GetComponentInChildren<RoleAction>().m_roleId = Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole();
        m_role.SetRotate(Quaternion.Euler(new Vector3(0, 170, 0)));
        m_role.SetRenderImagePos(new Vector3(-0.4f, -0.57f, 5.91f));
        m_role._model.GetComponentInChildren<RoleAction>().MainPlaySpacial();
        
        m_motor.LoadMotorModel(Singleton<MotorSystem>.GetInstance().GetMotorInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor()).motorboat_model);
        m_motor.SetRotate(Quaternion.Euler(new Vector3(-6, 115, -26)));
        m_motor.SetRenderImagePos(new Vector3(-0.02f, -0.39f, 4.92f));
    }

    protected override void ExtendInit()
    {
        // Z_phb supplies the UI_phb_ban_00 banner type that SetPlayerInfo casts to.
        FairyGUI.UIPackage.AddPackage("fairyGui/End");
        FairyGUI.UIPackage.AddPackage("fairyGui/Z_phb");
    }

    void FindSuccess()
    {
        FindSuccessPanel temp = CreatePanel<FindSuccessPanel>("FindSuccessPanel");
    }

    void ClosePanel()
    {
        m_role.Dispose();
        m_motor.Dispose();
        // Unregistering here stops a later PanelManager close from calling back into this panel.
        Singleton<PanelManager>.GetInstance().RemoveCloseCallBack(ClosePanel);
        OnClosePanel();
    }
}
