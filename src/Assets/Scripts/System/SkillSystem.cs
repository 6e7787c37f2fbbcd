/*
 * Keeps skill definitions copied from ReadXml, plus the level table shared with it, and answers
 * lookups by linear scan: by ability id, by ability id and level, or the levelup_res of a skill's
 * first level row. A miss returns null, or -1 for the clip lookup.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillSystem : Singleton<SkillSystem>
{
    protected List<skill_ability_info> m_allAbility = new List<skill_ability_info>();
    protected List<skill_ability_level> m_allAbilityLevel = new List<skill_ability_level>();

    public override void Init()
    {
        GetAbility();
        GetAbilityLevel();
    }

    protected void GetAbility()
    {
        foreach (KeyValuePair<int, skill_ability_info> iter in ReadXml.Instance.m_ability)
        {
            m_allAbility.Add(iter.Value);
        }
    }

    protected void GetAbilityLevel()
    {
        // Shares the ReadXml list itself rather than copying entries as GetAbility does.
        m_allAbilityLevel = ReadXml.Instance.m_abilityLevel;
    }

    public skill_ability_info GetRoleAbilityInfo(int id)
    {
        for (int i = 0; i < m_allAbility.Count; i++)
        {
            if (m_allAbility[i].ability_id == id)
            {
                return m_allAbility[i];
            }
        }

        return null;
    }

    public skill_ability_level GetAbilityLevelUpInfo(int id, int level)
    {
        for (int i = 0; i < m_allAbilityLevel.Count; i++)
        {
            if (m_allAbilityLevel[i].ability_id == id && m_allAbilityLevel[i].ability_level == level)
            {
                return m_allAbilityLevel[i];
            }
        }

        return null;
    }

    public int GetAbilityLevelUpClip(int skillId)
    {
        // The level is ignored: the first row for the skill, in table order, decides the result.
        for (int i = 0; i < m_allAbilityLevel.Count; i++)
        {
            if (m_allAbilityLevel[i].ability_id == skillId)
            {
                return m_allAbilityLevel[i].levelup_res;
            }
        }

        return -1;
    }
}
