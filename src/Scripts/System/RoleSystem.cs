/*
 * Keeps the saved state of every game role: ids come from the ReadXml role table, and one RoleData
 * per id is loaded from PlayerPrefs JSON or created fresh. The data list is kept in the same order
 * as the id list, so GetIndex maps an id to its position in m_allRoleId and that position is used
 * directly in m_allRoleData. Init must run before any other call. Unlocking spends currency
 * through SystemTools, skill upgrades spend items through ItemSystem, and role changes are
 * followed by writing the whole list back to PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoleSystem : Singleton<RoleSystem>
{
    /// <summary>
    /// 该系统管理游戏角色数据
    /// </summary>
    protected List<int> m_allRoleId = new List<int>();//游戏中所有的角色id 包括先隐藏的角色
    /// <summary>
    /// Entry i always belongs to m_allRoleId[i]: both load paths add entries while walking the id
    /// list, which is what makes GetIndex results valid here.
    /// </summary>
    protected List<RoleData> m_allRoleData = new List<RoleData>();//所有角色数据 包括角色是否解锁 解锁id的数量 经过了几次升级等

    public override void Init()
    {
        // Ids must be filled first because GetRoleData walks the id list to build the data list.
        GetAllRoleId();
        GetRoleData();
    }

    protected void GetAllRoleId()
    {
        foreach (var item in ReadXml.Instance.m_Role)
        {
            m_allRoleId.Add(item.Key);
        }
    }

    public int GetOneRoleId()
    {
        // The int overload of Random.Range excludes its upper bound, so any index from 0 to
        // Count-1 can come out; an empty list makes the indexer throw.
        return m_allRoleId[UnityEngine.Random.Range(0, m_allRoleId.Count)];
    }

    public List<RoleData> GetAllData()
    {
        // Returns the live list, so changes a caller makes to it go into the next save.
        return m_allRoleData;
    }

    protected void GetRoleData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.roledata))
        {
            string str = PlayerPrefs.GetString(GamePrefs.roledata);
            List<RoleData> saved = Tools.JsonToObject<List<RoleData>>(str);
            // Example: save holds roles A and B, table holds A, B, C; A and B keep their saved
            // data, C gets a new locked entry with first skill levels. Saved roles no longer in
            // the table are dropped and vanish from the next save.
            for (int i = 0; i < m_allRoleId.Count; i++)//按表的顺序取存档, 存档之后表中新加的角色照初始化存档
            {
                RoleData d = saved.Find(r => r.role_id == m_allRoleId[i]);
                m_allRoleData.Add(d != null ? d : new RoleData(m_allRoleId[i], false));
                // Must come after the Add, because InitSkillLv finds the entry by its index.
                if (d == null) InitSkillLv(m_allRoleId[i]);
            }
        }
        else
        {
            // No save exists yet, so the list is built from scratch and written once.
            SaveRoleData(true);
        }
    }

    public void SaveRoleData(bool first = false)
    {
        if (!first)
        {
            // Normal path: serialises the whole in-memory list over the previous save.
            PlayerPrefs.SetString(GamePrefs.roledata, Tools.ObjectToJson(m_allRoleData));
        }
        else
        {
            for (int i = 0; i < m_allRoleId.Count; i++)
            {
                // Only the first role in the id list starts unlocked.
                bool isHave = i == 0 ? true : false;
                RoleData d = new RoleData(m_allRoleId[i], isHave);
                m_allRoleData.Add(d);

                InitSkillLv(m_allRoleId[i]);
            }

            PlayerPrefs.SetString(GamePrefs.roledata, Tools.ObjectToJson(m_allRoleData));
        }
    }

    private void InitSkillLv(int id)
    {
        // Relies on the entry for this id already being in m_allRoleData.
        int num = GetIndex(id);
        role m = GetRoleInfo(id);
        m_allRoleData[num].role_skillOne_lv = m.skill1_first;
        m_allRoleData[num].role_skillTwo_lv = m.skill2_first;
        m_allRoleData[num].role_skillThree_lv = m.skill3_first;
    }

    public RoleData GetRoleData(int id)
    {
        // An unknown id returns the first role's data, since GetIndex falls back to 0.
        return m_allRoleData[GetIndex(id)];
    }

    public bool RoleIsHave(int id)
    {
        return GetRoleData(id).have;
    }

    public List<int> GetShowRoleId()
    {
        // Returns every table id, hidden roles included; GetShowId is the list filtered to
        // can_show equal to 1.
        return m_allRoleId;
    }

    public List<int> GetOpenRoleId()
    {
        List<int> l = new List<int>();
        for (int i = 0; i < m_allRoleData.Count; i++)
        {
            if (m_allRoleData[i].have)
            {
                l.Add(m_allRoleData[i].role_id);
            }
        }
        return l;
    }

    public List<int> GetShowId()
    {
        List<int> r = new List<int>();
        foreach (var item in ReadXml.Instance.m_Role)
        {
            if (item.Value.can_show==1)
            {
                r.Add(item.Key);
            }
        }

        return r;
    }

    public role GetRoleInfo(int p_id)
    {
        // Linear scan of the table; stays null when no key matches.
        role ro = null;
        foreach (var item in ReadXml.Instance.m_Role)
        {
            if (p_id == item.Key)
            {
                ro = item.Value;
                break;
            }
        }

        return ro;
    }

    public bool OpenRole(int p_id)
    {
        // An owned role is not charged; instead unlock_count of item unlock_res is added, and
        // false is returned.
        if (m_allRoleData[GetIndex(p_id)].have)
        {
            role r = ReadXml.Instance.m_Role[p_id];
            Singleton<ItemSystem>.GetInstance().PlusItem(r.unlock_res, r.unlock_count);
            return false;
        }
        else
        {
            role r = GetRoleInfo(p_id);
            // unlock_res is turned into a currency type, and the unlock only goes ahead when that
            // currency covers unlock_count.
            if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(r.unlock_res),r.unlock_count))
            {
                OpenRole(r.role_id, SystemTools.GetMoneyType(r.unlock_res), r.unlock_count);
                SaveRoleData();
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Unlocks with no currency check or charge; the item grant for an already owned role matches
    /// the one in OpenRole.
    /// </summary>
    public void OpenRoleOnOnce(int p_id)
    {
        if (m_allRoleData[GetIndex(p_id)].have)
        {
            role r = ReadXml.Instance.m_Role[p_id];
            Singleton<ItemSystem>.GetInstance().PlusItem(r.unlock_res, r.unlock_count);
        }

        m_allRoleData[GetIndex(p_id)].have = true;

        // Unlocking this role also opens level 0, the same as in the private OpenRole.
        if (p_id == 704002)
        {
            Singleton<LevelSystem>.GetInstance().OpenLevel(0);
        }

        SaveRoleData();
    }

    private void OpenRole(int p_id, MoneyType type, int count)
    {
        // The purchase is reported only when the role was not owned before this call.
        if (!m_allRoleData[GetIndex(p_id)].have)
        {

            UMengMannger.Instance.playerBuyItem(p_id, GetRoleInfo(p_id).unlock_res, count);
        }

        if (p_id == 704002)
        {
            Singleton<LevelSystem>.GetInstance().OpenLevel(0);
        }

        // Deducts the currency and marks the role owned, then saves.
        SystemTools.MoneyIsGone(type, count);
        m_allRoleData[GetIndex(p_id)].have = true;
        SaveRoleData();
    }

    /// <summary>
    /// skillIndex是第几个技能
    /// </summary>
    /// <returns></returns>
    public bool SkillMax(int id, int skillIndex)
    {
        // Starts true, so a skillIndex outside 1 to 3 counts as maxed. Example: level 3 with max 5
        // gives false.
        bool r = true;
        switch (skillIndex)
        {
            case 1:
                if (m_allRoleData[GetIndex(id)].role_skillOne_lv < GetRoleInfo(id).skill1_max)
                {
                    r = false;
                }
                break;
            case 2:
                if (m_allRoleData[GetIndex(id)].role_skillTwo_lv < GetRoleInfo(id).skill2_max)
                {
                    r = false;
                }
                break;
            case 3:
                if (m_allRoleData[GetIndex(id)].role_skillThree_lv < GetRoleInfo(id).skill3_max)
                {
                    r = false;
                }
                break;
        }
        return r;
    }

    public void UpSkill(int id, int skillIndex)
    {
        // Gets the cost of the next level from SkillSystem using the current level, pays it in
        // levelup_res items, then raises the level and saves; if items are short, nothing changes.
        if (!SkillMax(id, skillIndex))
        {
            skill_ability_level info = null;
            role r = Singleton<RoleSystem>.GetInstance().GetRoleInfo(id);
            switch (skillIndex)
            {
                case 1:
                    info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill1, m_allRoleData[GetIndex(id)].role_skillOne_lv);
                    break;
                case 2:
                    info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill2, m_allRoleData[GetIndex(id)].role_skillTwo_lv);
                    break;
                case 3:
                    info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill3, m_allRoleData[GetIndex(id)].role_skillThree_lv);
                    break;
                default:
                    break;
            }
            if (info != null)
            {
                if (SystemTools.ClipEnough(
                    SystemTools.GetClipType(info.levelup_res), info.res_count))
                {
                    Singleton<ItemSystem>.GetInstance().CutItem(info.levelup_res, info.res_count);
                    UpSkill(id, skillIndex, SystemTools.GetClipType(info.levelup_res), info.res_count);
                    SaveRoleData();
                }
            }
            else
            {
                Debug.Log("Info is null ");
            }
        }
        else
        {
            Debug.Log("Skill is max");
        }
    }

    public void UpSkillWithToolClip(int id, int skillIndex)
    {
        // Same flow as UpSkill, but the same res_count is paid in item 4001004 instead of the
        // skill's levelup_res.
        if (!SkillMax(id, skillIndex))
        {
            skill_ability_level info = null;
            role r = Singleton<RoleSystem>.GetInstance().GetRoleInfo(id);
            switch (skillIndex)
            {
                case 1:
                    info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill1, m_allRoleData[GetIndex(id)].role_skillOne_lv);
                    break;
                case 2:
                    info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill2, m_allRoleData[GetIndex(id)].role_skillTwo_lv);
                    break;
                case 3:
                    info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill3, m_allRoleData[GetIndex(id)].role_skillThree_lv);
                    break;
                default:
                    break;
            }
            if (info != null)
            {
                // The amount check and the deduction both use 4001004, so levelup_res is only used
                // for the type passed on.
                if (SystemTools.ClipEnough(
                    SystemTools.GetClipType(4001004), info.res_count))
                {
                    Singleton<ItemSystem>.GetInstance().CutItem(4001004, info.res_count);
                    UpSkill(id, skillIndex, SystemTools.GetClipType(info.levelup_res), info.res_count);
                    SaveRoleData();
                }
            }
            else
            {
                Debug.Log("Info is null ");
            }
        }
        else
        {
            Debug.Log("Skill is max");
        }
    }

    private void UpSkill(int id, int skillIndex, SkillClipType type, int count)
    {
        // Only raises the level; the public callers do the max check, the charge and the save.
        switch (skillIndex)
        {
            case 1:
                m_allRoleData[GetIndex(id)].role_skillOne_lv++;
                break;
            case 2:
                m_allRoleData[GetIndex(id)].role_skillTwo_lv++;
                break;
            case 3:
                m_allRoleData[GetIndex(id)].role_skillThree_lv++;
                break;
            case 4:
                m_allRoleData[GetIndex(id)].role_skillFour_lv++;
                break;
        }
    }

    protected int GetIndex(int p_id)
    {
        // Returns the first matching position; an id not in the list gives 0.
        int num = 0;
        for (int i = 0; i < m_allRoleId.Count; i++)
        {
            if (p_id == m_allRoleId[i])
            {
                num = i;
                break;
            }
        }

        return num;
    }

    private bool RoleCanLock(int roleId)
    {
        bool b = false;

        role r = GetRoleInfo(roleId);

        // Needs an unlock item set (unlock_res above 0), enough of it held, and the role not owned
        // yet. This counts items, while OpenRole checks currency.
        if (r.unlock_res>0&&Singleton<ItemSystem>.GetInstance().GetItemData(r.unlock_res).m_haveNum >=  r.unlock_count
            && !RoleIsHave(roleId))
        {
            b = true;
        }

        return b;
    }

    private bool AnyRoleCanLock()
    {
        bool b = false;

        for (int i = 0; i < m_allRoleId.Count; i++)
        {
            if (RoleCanLock(m_allRoleId[i]))
            {
                b = true;
                break;
            }
        }

        return b;
    }

    private bool RoleCanLevelUp(int roleId)
    {
        bool b = false;
        // Locked roles never count. Skills 1 to 3 are checked in order, and the loop stops at the
        // first one below max whose cost in levelup_res is already held.
        if (m_allRoleData[GetIndex(roleId)].have)
        {
            role r = GetRoleInfo(roleId);
            skill_ability_level info = null;
            for (int i = 1; i < 4; i++)
            {
                switch (i)
                {
                    case 1:
                        info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill1, m_allRoleData[GetIndex(roleId)].role_skillOne_lv);
                        break;
                    case 2:
                        info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill2, m_allRoleData[GetIndex(roleId)].role_skillTwo_lv);
                        break;
                    case 3:
                        info = Singleton<SkillSystem>.GetInstance().GetAbilityLevelUpInfo(r.role_skill3, m_allRoleData[GetIndex(roleId)].role_skillThree_lv);
                        break;
                    default:
                        break;
                }
                if (!SkillMax(roleId, i) && info != null && Singleton<ItemSystem>.GetInstance().GetItemData(info.levelup_res).m_haveNum >= info.res_count)
                {
                    b = true;
                    break;
                }
            }
        }

        return b;
    }

    private bool AnyRoleSkillUp()
    {
        bool b = false;

        for (int i = 0; i < m_allRoleId.Count; i++)
        {
            if (RoleCanLevelUp(m_allRoleId[i]))
            {
                b = true;
                break;
            }
        }

        return b;
    }

    /// <summary>
    /// 显示状态
    /// </summary>
    /// <returns></returns>
    public bool ShowSign()
    {
        // True when at least one role could be unlocked with held items or could upgrade a skill.
        if (AnyRoleCanLock() || AnyRoleSkillUp())
        {
            return true;
        }
        return false;
    }

    public ScoreNum GetScoreInfo()
    {
        role r = GetRoleInfo(Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole());

        // Default is (false, 1) when role_skill has neither "2" nor "3".
        ScoreNum num = new ScoreNum(false, 1);
        string[] str = GetSkillInfo(r.role_skill);

        // Later matches overwrite earlier ones: "2,3" ends with m_plus false and skill_double2.
        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] == "2")
            {
                num.m_plus = true;
                num.m_num = r.skill_double1;
            }
            else if (str[i] == "3")
            {
                num.m_plus = false;
                num.m_num = r.skill_double2;
            }
        }

        return num;
    }

    private string[] GetSkillInfo(string str)
    {
        // A string with no comma gives a one-element array, so a single code is still checked.
        return str.Split(',');
    }
    
    public void SetUsingNum()
    {
        // Counts one more use for the role PlayerInfoSystem reports as in use, then saves.
        m_allRoleData[GetIndex(Singleton<PlayerInfoSystem>.GetInstance().UsingRole)].m_usingNum++;
        SaveRoleData();
    }
}
