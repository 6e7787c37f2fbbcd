/*
 * Role screen entry for one of a role's three skills, each levelled with a matching clip type.
 * ConstructFromXML caches child widgets, and SetItemInfo picks the skill by SkillClipType (MAGNET
 * 1, GOLDTIME 2, SCORETIME 3), fills icons, level pips and the clip cost, and sets button state 0
 * for not affordable, 1 for affordable or 2 for maxed. BindEvent and RemoveEvent add and remove
 * the level-up click handler, and OnLevelUpClick spends matching clips, or tool clips through a
 * ToolClipPanel, or offers a gift or clip panel when neither suffices. Each level-up refreshes the
 * owning PeoplePanel via RefreshRoleSkill, AddLevelUpEff and RemoveEvent.
 */
using UnityEngine;
using FairyGUI;
using Talvenor.Main;

/// <summary>
/// 这个类 是 人物界面技能条目
/// </summary>
public class ItemRoleSkillExt : GComponent
{
    GLoader m_skillIcon;
    UI_People_Choice_02 m_levelUpBtn;
    GTextField m_haveClipNum;
    GTextField m_skillDecs;
    GList m_skillLv;
    GList m_skillMaxLv;
    Controller m_btnCon;
    GLoader m_btnIcon1;
    GLoader m_btnIcon2;
    int m_roleId;
    int m_skillId;
    /// <summary>
    /// 1, 2 or 3 by clip type; this is the index passed to RoleSystem's SkillMax, UpSkill and
    /// UpSkillWithToolClip.
    /// </summary>
    int m_skillIndex;
    SkillClipType m_skillType;
    /// <summary>
    /// Cost row for the skill's current level; its res_count is both the label shown on the button
    /// and the count checked on click.
    /// </summary>
    skill_ability_level m_lvInfo;
    PeoplePanel m_panel;
    public override void ConstructFromXML(FairyGUI.Utils.XML cxml)
    {
        base.ConstructFromXML(cxml);
        m_skillIcon = GetChild("People_parts_03").asLoader;
        m_levelUpBtn = GetChild("People_parts_04") as UI_People_Choice_02;
        m_haveClipNum = GetChild("People_parts_05").asTextField;
        m_skillDecs = GetChild("People_parts_06").asTextField;
        // Both level rows come from the People_parts_07 child: m_Up_02 holds current level pips
        // and m_Up_01 the maximum.
        m_skillLv = (GetChild("People_parts_07") as UI_Up).m_Up_02;
        m_skillMaxLv = (GetChild("People_parts_07") as UI_Up).m_Up_01;
        m_btnCon = (GetChild("People_parts_04") as UI_People_Choice_02).m_c1;
        // Both button variants show the skill icon name with an _1 suffix.
        m_btnIcon1 = GetChild("People_parts_04").asCom.GetChild("main_button_05").asCom.GetChild("zzq_icon").asLoader;
        m_btnIcon2 = GetChild("People_parts_04").asCom.GetChild("main_button_06").asCom.GetChild("zzq_icon").asLoader;
    }

    public void BindEvent()
    {
        GetChild("People_parts_04").onClick.Add(OnLevelUpClick);
    }

    public void RemoveEvent()
    {
        GetChild("People_parts_04").onClick.Remove(OnLevelUpClick);
    }

    /// <summary>
    /// roleId and type pick the skill; data supplies the role's current skill levels and info its
    /// skill ids and maximums. A type outside the three cases leaves m_skillIndex and m_lvInfo as
    /// they were.
    /// </summary>
    public void SetItemInfo(PeoplePanel panel,int roleId,int skillid,SkillClipType type, RoleData data,role info)
    {
        
        m_panel = panel;
        m_skillId = skillid;
        m_skillType = type;
        m_roleId = roleId;
        string haveClipStr = string.Empty;
        switch (type)
        {
            // MAGNET uses role_skill1, the skillOne level and skill1_max; the other two cases
            // follow the same pattern with 2 and 3.
            case SkillClipType.MAGNET:
                haveClipStr = "拥有: "+ Singleton<ItemSystem>.GetInstance().MagnetClip.ToString();
                m_skillIcon.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill1).skill_icon);
                m_btnIcon1.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill1).skill_icon + "_1");
                m_btnIcon2.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill1).skill_icon + "_1");
                SetSkillLevel(data.role_skillOne_lv);
                SetSkillMaxLevel(info.skill1_max);
                m_lvInfo = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(skillid, data.role_skillOne_lv);
                m_skillIndex = 1;
                m_skillDecs.text = Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill1).ability_name;
                break;
            case SkillClipType.GOLDTIME:
                haveClipStr = "拥有：" + Singleton<ItemSystem>.GetInstance().GoldTimeClip.ToString();
                m_skillIcon.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill2).skill_icon);
                m_btnIcon1.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill2).skill_icon + "_1");
                m_btnIcon2.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill2).skill_icon + "_1");
                SetSkillLevel(data.role_skillTwo_lv);
                SetSkillMaxLevel(info.skill2_max);
                m_lvInfo = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(skillid, data.role_skillTwo_lv);
                m_skillIndex = 2;
                m_skillDecs.text = Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill2).ability_name;
                break;
            case SkillClipType.SCORETIME:
                haveClipStr = "拥有：" + Singleton<ItemSystem>.GetInstance().ScoreTimeClip.ToString();
                m_skillIcon.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill3).skill_icon);
                m_btnIcon1.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill3).skill_icon +"_1");
                m_btnIcon2.url = UIPackage.GetItemURL("Main", Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill3).skill_icon + "_1");
                SetSkillLevel(data.role_skillThree_lv);
                SetSkillMaxLevel(info.skill3_max);
                m_lvInfo = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(skillid, data.role_skillThree_lv);
                m_skillIndex = 3;
                m_skillDecs.text = Singleton<SkillSystem>.GetInstance().GetRoleAbilityInfo(info.role_skill3).ability_name;
                break;
        }

        // A maxed skill shows state 2 regardless of clips. Otherwise state 1 needs both m_haveNum
        // of the matching clip at least res_count (5 held against a cost of 5 qualifies) and
        // ownership of the role, else state 0; with m_lvInfo null the state and cost label are
        // left unchanged.
        var max = Singleton<RoleSystem>.GetInstance().SkillMax(roleId, m_skillIndex);

        if (!max)
        {
            if (m_lvInfo != null)
            {
                ClipCount = m_lvInfo.res_count.ToString();
                if (Singleton<ItemSystem>.GetInstance().GetItemData(SystemTools.GetClipId(type)).m_haveNum >= m_lvInfo.res_count&& Singleton<RoleSystem>.GetInstance().RoleIsHave(roleId))
                {
                    m_btnCon.selectedIndex = 1;
                }else
                {
                    m_btnCon.selectedIndex = 0;
                }

            }
        }
        else
        {
            m_btnCon.selectedIndex = 2;
        }

        m_haveClipNum.text = haveClipStr;
    }

    /// <summary>
    /// Write-only; puts the cost text into both button variants, main_button_05 and main_button_06.
    /// </summary>
    protected string ClipCount
    {
        set
        {
            (GetChild("People_parts_04") as UI_People_Choice_02).m_main_button_05.m_People_Choice_02_02.text = value;
            (GetChild("People_parts_04") as UI_People_Choice_02).m_main_button_06.m_People_Choice_02_05.text = value;
        }
    }

    /// <summary>
    /// Rebuilds the row: disposes every existing child, then adds one pip per level, e.g. 3 pips
    /// for level 3 and none for 0.
    /// </summary>
    protected void SetSkillLevel(int skillLv)
    {
        GObject[] children = m_skillLv.GetChildren();
        for (int i = 0; i < children.Length; i++)
        {
            children[i].Dispose();
        }
        for (int j = 0; j < skillLv; j++)
        {
            UI_level_item item = UI_level_item.CreateInstance();
            m_skillLv.AddChild(item);
        }
    }

    /// <summary>
    /// Same rebuild as SetSkillLevel, using max-level items.
    /// </summary>
    protected void SetSkillMaxLevel(int skillMaxLv)
    {
        GObject[] children = m_skillMaxLv.GetChildren();
        for (int i = 0; i < children.Length; i++)
        {
            children[i].Dispose();
        }
        for (int j = 0; j < skillMaxLv; j++)
        {
            UI_Level_maxItem item = UI_Level_maxItem.CreateInstance();
            m_skillMaxLv.AddChild(item);
        }
    }
    /// <summary>
    /// Clicks for a role not owned do nothing. Below max, enough matching clips upgrade directly;
    /// otherwise, if tool clips cover res_count, a ToolClipPanel confirms and LevelUpCall upgrades.
    /// With neither, gift 1012 opens when the tool-clip ad is off or video ads are unavailable,
    /// else a GetClipPanel whose decline also opens gift 1012. A maxed skill shows a 已经满级 prompt.
    /// </summary>
    protected void OnLevelUpClick(EventContext context)
    {
        if (!Singleton<RoleSystem>.GetInstance().RoleIsHave(m_roleId))
        {
            return;
        }
        if (!Singleton<RoleSystem>.GetInstance().SkillMax(m_roleId,m_skillIndex))
        {
            if (SystemTools.ClipEnough(m_skillType, m_lvInfo.res_count))
            {
                AudioManager.Instance.Play(171);
                Singleton<RoleSystem>.GetInstance().UpSkill(m_roleId, m_skillIndex);
                // Refresh, level-up effect and event removal follow UpSkill here and
                // UpSkillWithToolClip in LevelUpCall.
                m_panel.RefreshRoleSkill();
                m_panel.AddLevelUpEff();
                m_panel.RemoveEvent();
            }
            else
            {
                AudioManager.Instance.Play(137);
                if (SystemTools.ClipEnough(SkillClipType.TOOLCLIP, m_lvInfo.res_count))
                {
                    ToolClipPanel panel = BasePanelManager.CreatePanel<ToolClipPanel>("ToolClipPanel", -5f);
                    panel.SetFaceInfo(m_lvInfo.res_count, LevelUpCall);
                }
                else
                {
                    if (!Singleton<VipSystem>.GetInstance().ToolClipAdvOpen) {
                        GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5f);
                        panel.SetInfo(1012);
                    }else if (SDKMannger.Instance.getIsOpenViodeAD())
                    {
                        GetClipPanel panel = BasePanelManager.CreatePanel<GetClipPanel>("GetClipPanel", -5f);
                        panel.SetNotSeeVideoCall(NotSeeVidioCall);
                    }
                    else
                    {
                        GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5f);
                        panel.SetInfo(1012);
                    }

                }
            }
        }  
        else
        {
            AudioManager.Instance.Play(137);
            PromptPanel panel = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel", -3f);
            panel.SetPrompt("已经满级",null,null);
        }       
    }

    /// <summary>
    /// Decline path of GetClipPanel, falling back to the 1012 GiftPanel.
    /// </summary>
    private void NotSeeVidioCall()
    {
        GiftPanel panel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5f);
        panel.SetInfo(1012);
    }

    /// <summary>
    /// Confirm callback from ToolClipPanel; spends tool clips for the role and skill index saved by
    /// SetItemInfo.
    /// </summary>
    void LevelUpCall()
    {
        Singleton<RoleSystem>.GetInstance().UpSkillWithToolClip(m_roleId, m_skillIndex);
        m_panel.RefreshRoleSkill();
        m_panel.AddLevelUpEff();
        m_panel.RemoveEvent();
    }
}
