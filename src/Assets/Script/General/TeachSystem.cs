/*
 * Tracks which tutorials the player has finished as flags in one TeachData record, stored as JSON
 * in PlayerPrefs. Init loads that record or, on first run, creates and saves a new one. Each
 * completion method sets its flag and saves at once, and the plot lookups read tutorial steps from
 * the teachPlot table.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeachSystem : Singleton<TeachSystem>
{
    protected TeachData m_teachData;

    public TeachSystem()
    {
    }

    public bool GetFishTeach()
    {
        return this.m_teachData.m_fish;
    }

    public TeachData GetData()
    {
        return this.m_teachData;
    }

    /// <summary>
    /// Returns null when id is not in the table.
    /// </summary>
    public Game_teachPlot GetTeachPlit(int id)
    {
        Game_teachPlot value = null;
        if (ReadXml.Instance.m_teachPlot.ContainsKey(id))
        {
            value = ReadXml.Instance.m_teachPlot[id];
        }
        return value;
    }

    /// <summary>
    /// Collects every plot entry whose type equals the index from GetTypeIndex. A face type with no
    /// mapping uses 0, which returns rows typed 0 if any exist.
    /// </summary>
    public List<Game_teachPlot> GetTeachPlot(TeachFaceType type)
    {
        List<Game_teachPlot> game_teachPlots = new List<Game_teachPlot>();
        int typeIndex = this.GetTypeIndex(type);
        foreach (KeyValuePair<int, Game_teachPlot> keyValuePair in ReadXml.Instance.m_teachPlot)
        {
            if (keyValuePair.Value.type != typeIndex)
            {
                continue;
            }
            game_teachPlots.Add(keyValuePair.Value);
        }
        return game_teachPlots;
    }

    /// <summary>
    /// Fixed mapping: FIRSTGAME 1, MISSION 2, BOX 3, FISH 4; other types give 0.
    /// </summary>
    private int GetTypeIndex(TeachFaceType type)
    {
        int num = 0;
        switch (type)
        {
            case TeachFaceType.BOX:
                num = 3;
                break;

            case TeachFaceType.FIRSTGAME:
                num = 1;
                break;

            case TeachFaceType.FISH:
                num = 4;
                break;

            case TeachFaceType.MISSION:
                num = 2;
                break;
        }
        return num;
    }

    public override void Init()
    {
        this.GetTeachData();
    }

    /// <summary>
    /// True while any of the box, first game, fish or mission tutorials is unfinished. The other
    /// flags, such as rank or the level steps, do not affect it.
    /// </summary>
    public bool HaveTeach()
    {
        return !(this.m_teachData.m_box && this.m_teachData.m_firstGame && this.m_teachData.m_fish && this.m_teachData.m_mission);
    }

    /// <summary>
    /// Must run before any getter or completion method, because those read m_teachData directly.
    /// </summary>
    protected void GetTeachData()
    {
        if (!PlayerPrefs.HasKey(GamePrefs.teachdata))
        {
            this.SaveTeachData(true);
            return;
        }
        string str = PlayerPrefs.GetString(GamePrefs.teachdata);
        this.m_teachData = Tools.JsonToObject<TeachData>(str);
    }

    public void FirstGameTeach()
    {
        this.m_teachData.m_firstGame = true;
        this.SaveTeachData(false);
    }

    public void MissionTeach()
    {
        this.m_teachData.m_mission = true;
        this.SaveTeachData(false);
    }

    public void BoxTeach()
    {
        this.m_teachData.m_box = true;
        this.SaveTeachData(false);
    }

    public void FishTeach()
    {
        this.m_teachData.m_fish = true;
        this.SaveTeachData(false);
    }

    public void RankTeach()
    {
        this.m_teachData.m_rank = true;
        this.SaveTeachData(false);
    }

    public void BuildTeach()
    {
        this.m_teachData.m_build = true;
        this.SaveTeachData(false);
    }

    public void LevelOneTeach()
    {
        this.m_teachData.m_levelOne = true;
        this.SaveTeachData(false);
    }

    public void LevelTwoTeach()
    {
        this.m_teachData.m_levelTwo = true;
        this.SaveTeachData(false);
    }

    public void LevelThreeTeach()
    {
        this.m_teachData.m_levelThree = true;
        this.SaveTeachData(false);
    }

    public void PathTeach()
    {
        this.m_teachData.m_path = true;
        this.SaveTeachData(false);
    }

    public void RoleTeach()
    {
        this.m_teachData.m_role = true;
        this.SaveTeachData(false);
    }

    public void MotorTeach()
    {
        this.m_teachData.m_motor = true;
        this.SaveTeachData(false);
    }

    /// <summary>
    /// With first set, replaces the current record with a new TeachData before writing. Completion
    /// methods pass false, so their updated flags are kept.
    /// </summary>
    protected void SaveTeachData(bool first = false)
    {
        if (first)
        {
            this.m_teachData = new TeachData();
        }
        PlayerPrefs.SetString(GamePrefs.teachdata, Tools.ObjectToJson(this.m_teachData));
    }
}
