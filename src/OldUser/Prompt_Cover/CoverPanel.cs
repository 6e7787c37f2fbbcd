/*
 * Name-entry screen: splits the name table into first parts (s_type 0) and second parts (any other
 * type) and shows a random pairing that the dice button rolls again. The confirm button checks the
 * name, stores it and opens the main panel. A role model is drawn through RenderImage. Its sound
 * is switched on by the LogoPanel callback when the logo hasn't been shown yet, and switched off
 * on confirm.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Cover;

public class CoverPanel : BasePanelManager
{
    private UI_Cover m_cover;
    private RenderImage m_renderRole;

    private GameObject using_Role;

    /// <summary>
    /// Both lists must be non-empty: Random.Range(0, 0) returns 0, and indexing an empty list would
    /// then fail.
    /// </summary>
    private List<nametable> m_firstName = new List<nametable>();
    private List<nametable> m_secondName = new List<nametable>();

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Cover", "Cover", "Cover"); }
    }

    protected override void ViewInit()
    {
        AudioManager.Instance.PlayBG(138);

        m_cover = m_mainView.ui as UI_Cover;
        m_cover.m_Cover_ban.m_shaizi.onClick.Add(OnRandomClick);
        m_cover.m_Cover_ban.m_Cover_07.onClick.Add(OnSureClick);
        m_cover.m_Cover_ban.m_Cover_07.m_Yes_02.text = Tools.getGameString ("button_07");

        // Lets PanelManager close this panel, which disposes the render image first.
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);

        List<nametable> nameTable = ReadXml.Instance.m_nameInfo;

        for (int i = 0; i < nameTable.Count; i++)
        {
            if (nameTable[i].s_type == 0)
            {
                m_firstName.Add(nameTable[i]);

            }
            else
            {
                m_secondName.Add(nameTable[i]);
            }
        }

        // Integer Random.Range excludes its max, so both picks stay in range.
        int index_first = UnityEngine.Random.Range(0, m_firstName.Count);
        int index_second = UnityEngine.Random.Range(0, m_secondName.Count);

        m_cover.m_Cover_ban.m_Cover_05.text = m_firstName[index_first].s_name + m_secondName[index_second].s_name;

        m_renderRole = new RenderImage(m_cover.m_graph_role);
        ShowModel();

        // The logo's callback turns the role's sound on once the logo is done; if the logo was
        // already shown, nothing here turns it on.
        if (!Singleton<PanelManager>.GetInstance().LogoIsShow)
        {
            LogoPanel logoPanel = CreatePanel<LogoPanel>("LogoPanel");
            logoPanel.SetCallBack(PlayRoleSound);
        }
    }

    protected void PlayRoleSound()
    {
        using_Role.GetComponentInChildren<RoleAction>().SoundSwitch = true;
    }

    protected void CloseRoleSound()
    {
        using_Role.GetComponentInChildren<RoleAction>().SoundSwitch = false;
    }

    /// <summary>
    /// The model comes from a fixed role config, while its RoleAction gets the player's current
    /// role id. If the config is null no model loads, and later sound calls would then touch a null
    /// using_Role.
    /// </summary>
    private void ShowModel()
    {
        role config = Singleton<RoleSystem>.GetInstance().GetRoleInfo(701001);
        if (config != null)
        {
            using_Role = m_renderRole.LoadRoleModel(config.role_model);

            using_Role.GetComponentInChildren<RoleAction>().m_roleId = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
            m_renderRole.SetRotate(new Quaternion(0, 180, 0, 0));
            m_renderRole.SetRenderImagePos (new Vector3 (-0.05f, 0.38f, 8.3f));
            m_renderRole._model.GetComponentInChildren<RoleAction>().PlayName();
        }
    }

    void ClosePanel()
    {
        m_renderRole.Dispose();
        OnClosePanel();
    }

    void OnRandomClick(EventContext context)
    {
        AudioManager.Instance.Play(141);

        int index_first = Random.Range(0, m_firstName.Count);
        int index_second = Random.Range(0, m_secondName.Count);

        m_cover.m_Cover_ban.m_Cover_05.text = m_firstName[index_first].s_name + m_secondName[index_second].s_name;
    }

    /// <summary>
    /// An empty name gives a prompt. A ShieldText result of true is treated as acceptable: the role
    /// sound stops, the name is stored and the main panel opens. A false result gives an
    /// invalid-name prompt.
    /// </summary>
    void OnSureClick(EventContext context)
    {
        AudioManager.Instance.Play(141);
        int count = m_cover.m_Cover_ban.m_Cover_05.text.Length;

        if (count == 0)
        {
            PromptPanel prop = CreatePanel<PromptPanel>("PromptPanel");
            prop.SetPrompt("名字不能为空！");
            return;
        }

        if (SystemTools.ShieldText(m_cover.m_Cover_ban.m_Cover_05.text))
        {
            CloseRoleSound();
            Singleton<PlayerInfoSystem>.GetInstance().PlayerName = m_cover.m_Cover_ban.m_Cover_05.text;
            CreatePanel<NewMainPanel>("NewMainPanel");
        }
        else
        {
            PromptPanel prop = CreatePanel<PromptPanel>("PromptPanel");
            prop.SetPrompt("名字不合法！");
        }

    }

}
