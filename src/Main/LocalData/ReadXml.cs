/*
 * Loads every config table from Resources into typed rows by reflection, then indexes them into
 * the public dictionaries and lists that the rest of the game reads through Instance. The
 * collections stay empty until LoadAllXml runs. Load reads one table and ToValue converts each
 * attribute string to its field's type. ToDic keys rows by one field, with a later duplicate
 * replacing an earlier one, and Group collects rows that share a key into lists in table order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using UnityEngine;

//配置表: 每张表是 Resources/Config/<行类名>.xml, 格式 <rows><row 字段1="..." 字段2="..."/>...</rows>,
//每个属性按名字填到行类的同名公有字段(int long float double bool string).
//字典按表里的顺序插入: 角色、摩托艇、水族箱的第一行是默认拥有的.
public class ReadXml
{
    private static ReadXml _instance;
    public static ReadXml Instance
    {
        get
        {
            // The instance is created on first access; creating it loads nothing, because only
            // LoadAllXml fills the tables.
            if (_instance == null)
            {
                _instance = new ReadXml();
            }
            return _instance;
        }
    }

    /// <summary>
    /// These empty starting collections make reads before LoadAllXml return nothing instead of
    /// null. LoadAllXml replaces each one with a new object, so a reference taken earlier keeps the
    /// old contents.
    /// </summary>
    public Dictionary<int, Game_Item> m_GameItem = new Dictionary<int, Game_Item>();
    public Dictionary<int, Game_Tools> m_GameTools = new Dictionary<int, Game_Tools>();
    public Dictionary<int, Game_SceneItem> m_GameSceneItem = new Dictionary<int, Game_SceneItem>();
    public Dictionary<int, Game_Collection> m_GameCollection = new Dictionary<int, Game_Collection>();
    public Dictionary<int, Game_Constant> m_GameConstant = new Dictionary<int, Game_Constant>();
    public Dictionary<int, Game_Mission> m_GameMission = new Dictionary<int, Game_Mission>();
    //按 phase_id 分组
    public Dictionary<int, List<Game_Mission>> m_GameNewMission = new Dictionary<int, List<Game_Mission>>();
    public Dictionary<string, Game_PassLevel> m_passLevel = new Dictionary<string, Game_PassLevel>();
    public Dictionary<string, Game_SwimmingLevel> m_gameswimminglevel = new Dictionary<string, Game_SwimmingLevel>();
    public List<Game_SwimmingLevel> m_gameswimminglevellist = new List<Game_SwimmingLevel>();
    public Dictionary<int, Game_teachPlot> m_teachPlot = new Dictionary<int, Game_teachPlot>();
    public Dictionary<int, Game_Land> m_sevenDayProp = new Dictionary<int, Game_Land>();
    public Dictionary<int, OpenLevel> m_openLevel = new Dictionary<int, OpenLevel>();
    public Dictionary<int, Game_music> m_music = new Dictionary<int, Game_music>();
    public Dictionary<string, Game_StringData> m_gameString = new Dictionary<string, Game_StringData>();
    public List<PoolInfo> m_poolInfo = new List<PoolInfo>();
    public List<Dan> m_dan = new List<Dan>();
    public List<Dan_data> m_danData = new List<Dan_data>();
    public List<name_before> m_before = new List<name_before>();
    public List<name_after> m_after = new List<name_after>();
    public Dictionary<int, adv_gift> m_allAdvGift = new Dictionary<int, adv_gift>();
    public Dictionary<int, gift> m_allGift = new Dictionary<int, gift>();
    public Dictionary<int, shop> m_shop = new Dictionary<int, shop>();
    public Dictionary<int, role> m_Role = new Dictionary<int, role>();
    public Dictionary<int, motorboat> m_motorboat = new Dictionary<int, motorboat>();
    public Dictionary<int, aquatic_info> m_fishInfo = new Dictionary<int, aquatic_info>();
    public List<aquatic_level> m_fishLevelInfo = new List<aquatic_level>();
    public Dictionary<int, aquariums_info> m_aquariumsInfo = new Dictionary<int, aquariums_info>();
    public List<aquariums_level> m_aquariumsLevel = new List<aquariums_level>();
    public Dictionary<int, skill_ability_info> m_ability = new Dictionary<int, skill_ability_info>();
    public List<skill_ability_level> m_abilityLevel = new List<skill_ability_level>();
    //[ability_id][ability_level]
    public Dictionary<int, Dictionary<int, skill_ability_level>> m_newabilityLevel = new Dictionary<int, Dictionary<int, skill_ability_level>>();
    public Dictionary<int, dailytask> m_dailytask = new Dictionary<int, dailytask>();
    //按 dailytask_groupid 分组
    public Dictionary<int, List<dailytask>> m_dailyTaskList = new Dictionary<int, List<dailytask>>();
    public Dictionary<int, challengetask> m_challengetask = new Dictionary<int, challengetask>();
    //按 challengetask_groupid 分组
    public Dictionary<int, List<challengetask>> m_challengetask1 = new Dictionary<int, List<challengetask>>();
    public Dictionary<int, swimmingtask> m_swimTask = new Dictionary<int, swimmingtask>();
    public Dictionary<int, random_group> m_randomGroup = new Dictionary<int, random_group>();
    public Dictionary<int, random_item> m_randomItem = new Dictionary<int, random_item>();
    public List<use_role> m_useRole = new List<use_role>();
    public List<use_motor> m_useMotor = new List<use_motor>();
    public List<nametable> m_nameInfo = new List<nametable>();
    public Dictionary<int, Shield> m_shieldInfo = new Dictionary<int, Shield>();
    public Dictionary<int, resurrection> m_resurrection = new Dictionary<int, resurrection>();

    public void LoadAllXml()
    {
        m_GameItem = ToDic(Load<Game_Item>(), r => r.item_id);
        m_GameTools = ToDic(Load<Game_Tools>(), r => r.tools_id);
        m_GameSceneItem = ToDic(Load<Game_SceneItem>(), r => r.sceneitem_id);
        m_GameCollection = ToDic(Load<Game_Collection>(), r => r.tools_id);
        m_GameConstant = ToDic(Load<Game_Constant>(), r => r.functionid);
        // The missions are loaded once and indexed two ways: by part_id, where the last duplicate
        // wins, and grouped by phase_id.
        List<Game_Mission> missions = Load<Game_Mission>();
        m_GameMission = ToDic(missions, r => r.part_id);
        m_GameNewMission = Group(missions, r => r.phase_id);
        m_passLevel = ToDic(Load<Game_PassLevel>(), r => r.level_id);
        // The list keeps table order, and the dictionary below shares the same row objects.
        m_gameswimminglevellist = Load<Game_SwimmingLevel>();
        m_gameswimminglevel = ToDic(m_gameswimminglevellist, r => r.level_id);
        m_teachPlot = ToDic(Load<Game_teachPlot>(), r => r.id);
        m_sevenDayProp = ToDic(Load<Game_Land>(), r => r.landid);
        m_openLevel = ToDic(Load<OpenLevel>(), r => r.level_num);
        m_music = ToDic(Load<Game_music>(), r => r.musicId);
        m_gameString = ToDic(Load<Game_StringData>(), r => r.id);
        m_poolInfo = Load<PoolInfo>();
        m_dan = Load<Dan>();
        m_danData = Load<Dan_data>();
        m_before = Load<name_before>();
        m_after = Load<name_after>();
        // The List constructor copies ads_reward_config rows through IEnumerable covariance, so
        // ads_reward_config must be a reference type convertible to adv_gift.
        m_allAdvGift = ToDic(new List<adv_gift>(Load<ads_reward_config>()), r => r.id);
        m_allGift = ToDic(Load<gift>(), r => r.goods_id);
        m_shop = ToDic(Load<shop>(), r => r.goods_id);
        m_Role = ToDic(Load<role>(), r => r.role_id);
        m_motorboat = ToDic(Load<motorboat>(), r => r.motorboat_id);
        m_fishInfo = ToDic(Load<aquatic_info>(), r => r.aquatic_id);
        m_fishLevelInfo = Load<aquatic_level>();
        m_aquariumsInfo = ToDic(Load<aquariums_info>(), r => r.aquaria_id);
        m_aquariumsLevel = Load<aquariums_level>();
        m_ability = ToDic(Load<skill_ability_info>(), r => r.ability_id);
        m_abilityLevel = Load<skill_ability_level>();
        // A new outer dictionary drops levels left from an earlier load. For example, rows
        // (ability 7, level 1), (7, 2) and (8, 1) become {7: {1, 2}, 8: {1}}.
        m_newabilityLevel = new Dictionary<int, Dictionary<int, skill_ability_level>>();
        foreach (KeyValuePair<int, List<skill_ability_level>> levels in Group(m_abilityLevel, r => r.ability_id))
        {
            m_newabilityLevel[levels.Key] = ToDic(levels.Value, r => r.ability_level);
        }
        // The daily tasks are read once and used for both the id lookup and the per-group lists.
        List<dailytask> dailytasks = Load<dailytask>();
        m_dailytask = ToDic(dailytasks, r => r.dailytask_id);
        m_dailyTaskList = Group(dailytasks, r => r.dailytask_groupid);
        List<challengetask> challengetasks = Load<challengetask>();
        m_challengetask = ToDic(challengetasks, r => r.challengetask_id);
        m_challengetask1 = Group(challengetasks, r => r.challengetask_groupid);
        m_swimTask = ToDic(Load<swimmingtask>(), r => r.dailytask_id);
        m_randomGroup = ToDic(Load<random_group>(), r => r.id);
        m_randomItem = ToDic(Load<random_item>(), r => r.id);
        m_useRole = Load<use_role>();
        m_useMotor = Load<use_motor>();
        m_nameInfo = Load<nametable>();
        m_shieldInfo = ToDic(Load<Shield>(), r => r.id);
        // The price for the nth revive is looked up with key n.
        m_resurrection = ToDic(Load<resurrection>(), r => r.revive_count);
    }

    //读一张表: 每个 <row> 一行, 属性按名字填到同名的公有字段
    public static List<T> Load<T>() where T : BaseConfDataClass, new()
    {
        List<T> rows = new List<T>();
        // The table file is named after the row class, so role loads Resources/Config/role.
        string path = "Config/" + typeof(T).Name;
        TextAsset asset = Resources.Load<TextAsset>(path);
        // A missing or empty asset is logged and gives an empty list, so its dictionary ends up
        // empty instead of the load stopping.
        if (asset == null || string.IsNullOrEmpty(asset.text))
        {
            Debug.LogError("配置表不存在: " + path);
            return rows;
        }
        XmlDocument doc = new XmlDocument();
        // Malformed XML throws here and stops LoadAllXml. Tables already assigned keep their new
        // values, and later ones keep their old values.
        doc.LoadXml(asset.text);
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            // Only element children of the root are rows; comments and whitespace between rows are
            // skipped.
            if (node.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            T row = new T();
            foreach (XmlAttribute attr in node.Attributes)
            {
                // An attribute name must match a public instance field exactly, case included;
                // properties are not filled.
                FieldInfo field = typeof(T).GetField(attr.Name, BindingFlags.Public | BindingFlags.Instance);
                if (field == null)
                {
                    // An unknown attribute is logged and skipped, and a field with no attribute
                    // keeps its default value.
                    Debug.LogError(path + ": 没有字段 " + attr.Name);
                    continue;
                }
                // A value that cannot be converted, such as "abc" for an int, throws out of Load.
                field.SetValue(row, ToValue(attr.Value, field.FieldType));
            }
            rows.Add(row);
        }
        return rows;
    }

    private static object ToValue(string text, Type type)
    {
        if (type == typeof(string))
        {
            // Strings are kept as written, including empty ones.
            return text;
        }
        if (string.IsNullOrEmpty(text))
        {
            // An empty value gives the type's default, such as 0 for int and false for bool.
            return Activator.CreateInstance(type);
        }
        if (type == typeof(bool))
        {
            // Only "1" or "true" in any case gives true; "0", "false" or anything else gives false
            // without throwing.
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }
        // The invariant culture parses "1.5" as 1.5 whatever the device locale; "1.5" for an int
        // field throws FormatException.
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    private static Dictionary<K, T> ToDic<K, T>(List<T> rows, Func<T, K> key)
    {
        Dictionary<K, T> dic = new Dictionary<K, T>();
        foreach (T row in rows)
        {
            // Assigning through the indexer lets a duplicate key replace the earlier row instead
            // of throwing, so two rows with id 5 leave only the second.
            dic[key(row)] = row;
        }
        return dic;
    }

    private static Dictionary<K, List<T>> Group<K, T>(List<T> rows, Func<T, K> key)
    {
        Dictionary<K, List<T>> dic = new Dictionary<K, List<T>>();
        foreach (T row in rows)
        {
            List<T> list;
            // The first row for a key creates its list, and rows keep table order within each
            // group.
            if (!dic.TryGetValue(key(row), out list))
            {
                list = new List<T>();
                dic[key(row)] = list;
            }
            list.Add(row);
        }
        return dic;
    }
}
