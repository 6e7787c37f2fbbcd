/*
 * Builds the row in the boat upgrade panel for one of a boat's three abilities. SetItemInfo maps
 * the clip type to ability slot 1, 2 or 3, fills the icons, name, owned clip count and the current
 * and maximum level pips, and caches the next level's cost. It then sets the button controller to
 * 0 (cannot upgrade), 1 (can upgrade) or 2 (maxed). A button click, once BindEvent has hooked it,
 * re-checks ownership and the level cap. It then upgrades with skill clips, offers general tool
 * clips, or falls back to a gift or video panel. After an upgrade the owning panel refreshes its
 * rows and shows an effect.
 */
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using Talvenor.Main;
using UnityEngine;

public class ItemMotorAbilityExt : GComponent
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

    int m_motorId;
    int m_abilityId;
    /// <summary>
    /// Holds the slot number 1, 2 or 3 that is passed to MotorSystem; SetItemInfo sets it from the
    /// clip type.
    /// </summary>
    int m_abilityIndex;

    SkillClipType m_skillType;

    /// <summary>
    /// Holds the cost record for the next level; when it is null, SetItemInfo leaves the button
    /// state unchanged unless the slot is maxed.
    /// </summary>
    skill_ability_level m_lvInfo;

    /// <summary>
    /// Holds the owning panel, which is refreshed after each upgrade.
    /// </summary>
    MotorUpPanel m_panel;

    public override void ConstructFromXML(XML cxml)
    {
        base.ConstructFromXML(cxml);

        m_skillIcon = this.GetChild("People_parts_03").asLoader;
        m_levelUpBtn = this.GetChild("People_parts_04") as UI_People_Choice_02;
        m_haveClipNum = this.GetChild("People_parts_05").asTextField;
        m_skillDecs = this.GetChild("People_parts_06").asTextField;

        m_skillLv = (this.GetChild("People_parts_07") as UI_Up).m_Up_02;
        m_skillMaxLv = (this.GetChild("People_parts_07") as UI_Up).m_Up_01;

        m_btnCon = (this.GetChild("People_parts_04") as UI_People_Choice_02).m_c1;

        // Each of the two button variants has its own icon loader, and SetItemInfo fills both with
        // the same image.
        m_btnIcon1 = this.GetChild("People_parts_04").asCom.GetChild("main_button_05").asCom.GetChild("zzq_icon").asLoader;
        m_btnIcon2 = this.GetChild("People_parts_04").asCom.GetChild("main_button_06").asCom.GetChild("zzq_icon").asLoader;
    }

    public void BindEvent()
    {
        this.GetChild("People_parts_04").onClick.Add(OnLevelUpClick);
    }

    public void RemoveEvent()
    {
        this.GetChild("People_parts_04").onClick.Remove(OnLevelUpClick);
    }

    public void SetItemInfo(MotorUpPanel panel,int motorId,int abilityid, SkillClipType type, MotorData data,motorboat info)
    {
        m_panel = panel;
        m_abilityId = abilityid;
        m_skillType = type;
        m_motorId = motorId;
        // If the type is none of the three handled below, this stays empty and the slot index
        // keeps its previous value.
        string skillCount = string.Empty;
        switch (type)
        {
            case SkillClipType.SPEEDTIME:
                // Each case reads the clip stock that matches its own ability, so the shown count
                // is for that clip kind only.
                skillCount = "拥有:" + ItemSystem.GetInstance().SpeedTimeClip.ToString();
                m_skillIcon.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability1).skill_icon);
                // The button icons use the skill icon name with the suffix _1 added.
                m_btnIcon1.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability1).skill_icon + "_1");
                m_btnIcon2.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability1).skill_icon + "_1");
                SetSkillLevel(data.motor_abilityOne_lv);
                SetSkillMaxLevel(info.ability1_max);
                // The record is looked up with the current level, so it holds the cost of reaching
                // the next one.
                m_lvInfo = SkillSystem.GetInstance().GetAbilityLevelUpInfo(abilityid, data.motor_abilityOne_lv);
                m_abilityIndex = 1;

                m_skillDecs.text = SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability1).ability_name;
                break;
            case SkillClipType.DARTTIME:
                skillCount = "拥有:" + ItemSystem.GetInstance().DartTimeClip.ToString();
                m_skillIcon.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability2).skill_icon);
                m_btnIcon1.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability2).skill_icon + "_1");
                m_btnIcon2.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability2).skill_icon + "_1");
                SetSkillLevel(data.motor_abilityTwo_lv);
                SetSkillMaxLevel(info.ability2_max);
                m_lvInfo = SkillSystem.GetInstance().GetAbilityLevelUpInfo(abilityid, data.motor_abilityTwo_lv);
                m_abilityIndex = 2;

                m_skillDecs.text = SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability2).ability_name;

                break;
            case SkillClipType.DEFENSETIME:
                skillCount = "拥有:" + ItemSystem.GetInstance().DefenseTimeClip.ToString();
                m_skillIcon.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability3).skill_icon);
                m_btnIcon1.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability3).skill_icon + "_1");
                m_btnIcon2.url = UIPackage.GetItemURL("Main", SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability3).skill_icon + "_1");

                SetSkillLevel(data.motor_abilityThree_lv);
                SetSkillMaxLevel(info.ability3_max);
                m_lvInfo = SkillSystem.GetInstance().GetAbilityLevelUpInfo(abilityid, data.motor_abilityThree_lv);
                m_abilityIndex = 3;

                m_skillDecs.text = SkillSystem.GetInstance().GetRoleAbilityInfo(info.motorboat_ability3).ability_name;

                break;
        }

        // Example of the button state: with a cost of 5 clips and 7 held, an owned boat or the
        // current trial boat gets page 1, while 4 held gives page 0. A maxed slot gets page 2
        // whatever the clip count.
        bool max = MotorSystem.GetInstance().AbilityMax(motorId, m_abilityIndex);
        if(!max)
        {
            if (m_lvInfo != null)
            {
                // Shows the cost on both button variants through ClipCount.
                ClipCount = m_lvInfo.res_count.ToString();
                
                if(ItemSystem.GetInstance().GetItemData(SystemTools.GetClipId(type)).m_haveNum>=m_lvInfo.res_count && MotorSystem.GetInstance().MotorIsHave(motorId))
                {
                    m_btnCon.selectedIndex = 1;
                }
                else if(ItemSystem.GetInstance().GetItemData(SystemTools.GetClipId(type)).m_haveNum >= m_lvInfo.res_count && VipSystem.GetInstance().TryBoat == m_motorId)
                {
                    m_btnCon.selectedIndex = 1;
                }
                else
                {
                    m_btnCon.selectedIndex = 0;
                }
            }
        }
        else
        {
            m_btnCon.selectedIndex = 2;
        }

        m_haveClipNum.text = skillCount;
    }

    /// <summary>
    /// This property is write-only; it looks up the button child on each set and writes the same
    /// text to both variants.
    /// </summary>
    protected string ClipCount
    {
        set
        {
            (this.GetChild("People_parts_04") as UI_People_Choice_02).m_main_button_05.m_People_Choice_02_02.text = value;
            (this.GetChild("People_parts_04") as UI_People_Choice_02).m_main_button_06.m_People_Choice_02_05.text = value;
        }
    }

    /// <summary>
    /// Rebuilds the pip list by disposing every existing child and then adding one item per level.
    /// Level 3 gives three pips, and 0 or a negative value leaves the list empty.
    /// </summary>
    protected void SetSkillLevel(int skillLv)
    {
        GObject[] m_children = m_skillLv.GetChildren();
        for (int i = 0; i < m_children.Length; i++)
        {
            m_children[i].Dispose();
        }

        for (int i = 0; i < skillLv; i++)
        {
            UI_level_item temp = UI_level_item.CreateInstance();
            m_skillLv.AddChild(temp);
        }
    }

    /// <summary>
    /// Uses the same rebuild as SetSkillLevel, applied to the maximum-level pips.
    /// </summary>
    protected void SetSkillMaxLevel(int skillMaxLv)
    {
        GObject[] m_children = m_skillMaxLv.GetChildren();
        for (int i = 0; i < m_children.Length; i++)
        {
            m_children[i].Dispose();
        }


        for (int i = 0; i < skillMaxLv; i++)
        {
            UI_Level_maxItem temp = UI_Level_maxItem.CreateInstance();
            m_skillMaxLv.AddChild(temp);
        }
    }

    protected void OnLevelUpClick(EventContext context)
    {
        // A boat that is neither owned nor the current trial boat ignores the click.
        if(!MotorSystem.GetInstance().MotorIsHave(m_motorId) && VipSystem.GetInstance().TryBoat != m_motorId)
        {
            return;
        }

        if(!MotorSystem.GetInstance().AbilityMax(m_motorId,m_abilityIndex))
        {
            // ClipEnough compares the held clips of this skill type against the cost of the next
            // level.
            if (SystemTools.ClipEnough(m_skillType, m_lvInfo.res_count))
            {
                AudioManager.Instance.Play(SoundIndex.SOUND_INDEX_LEVELUP);
                // After UpSkill, the row refreshes the panel's ability rows, plays its level-up
                // effect and then calls the panel's RemoveEvent; LevelUpCall repeats these same
                // three panel calls.
                MotorSystem.GetInstance().UpSkill(m_motorId, m_abilityIndex);
                m_panel.RefreshMotorAbility();
                m_panel.AddLevelUpEff();
                
                m_panel.RemoveEvent();
            }
            else
            {
                AudioManager.Instance.Play(SoundIndex.SOUND_INDEX_NOTENOUGH);
                //判断道具巡护道具数量
                if (SystemTools.ClipEnough(SkillClipType.TOOLCLIP, m_lvInfo.res_count))
                {
                    // Skill clips are short but general tool clips cover the same count, so the
                    // tool-clip panel offers them and calls LevelUpCall on confirmation.
                    ToolClipPanel toolPanel = BasePanelManager.CreatePanel<ToolClipPanel>("ToolClipPanel", -5);
                    toolPanel.SetFaceInfo(m_lvInfo.res_count, LevelUpCall);
                }
                else
                {
                    // With too few tool clips, gift 1012 opens. The exception is when the
                    // tool-clip ad option is on and the SDK reports video ads available; then the
                    // clip panel opens instead and falls back to the gift when the video is not
                    // watched.
                    if (!VipSystem.GetInstance().ToolClipAdvOpen)
                    {
                        GiftPanel giftPanel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5);
                        giftPanel.SetInfo(1012);
                    }
                    else
                    {
                        if(SDKMannger.Instance.getIsOpenViodeAD())
                        {
                            GetClipPanel getClipPanel = BasePanelManager.CreatePanel<GetClipPanel>("GetClipPanel",-5);
                            getClipPanel.SetNotSeeVideoCall(NotSeeVidioCall);
                        }
                        else
                        {
                            GiftPanel giftPanel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5);
                            giftPanel.SetInfo(1012);
                        }
                        
                    }
                }
            }
        }
        else
        {
            //快艇技能已满级
        }
    }

    /// <summary>
    /// This is the fallback given to GetClipPanel; it opens the same gift as the path without ads.
    /// </summary>
    void NotSeeVidioCall()
    {
        GiftPanel giftPanel = BasePanelManager.CreatePanel<GiftPanel>("GiftPanel", -5);
        giftPanel.SetInfo(1012);
    }

    /// <summary>
    /// This is the confirmation from ToolClipPanel. It spends through UpAbilityWithToolClip instead
    /// of UpSkill, then repeats the panel refresh, the effect and RemoveEvent.
    /// </summary>
    void LevelUpCall()
    {
        MotorSystem.GetInstance().UpAbilityWithToolClip(m_motorId,m_abilityIndex);
        m_panel.RefreshMotorAbility();
        m_panel.AddLevelUpEff();
        
        m_panel.RemoveEvent();
    }

}
