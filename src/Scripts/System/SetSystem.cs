/*
 * Stores four on/off settings in one SetData saved as JSON in PlayerPrefs. A first run writes the
 * constructor defaults true, true, true and false, and every property setter saves immediately.
 */
using UnityEngine;

public class SetSystem : Singleton<SetSystem>
{
    /// <summary>
    /// 该系统管理中设置
    /// </summary>
    protected SetData m_data = new SetData(true, true, true, false);

    public override void Init()
    {
        GetSetData();
    }

    /// <summary>
    /// Loads the saved settings or, on first run, writes the defaults.
    /// </summary>
    private void GetSetData()
    {
        if (PlayerPrefs.HasKey(GamePrefs.setdata))
        {
            string str = PlayerPrefs.GetString(GamePrefs.setdata);
            m_data = Tools.JsonToObject<SetData>(str);
        }
        else
        {
            SaveSetData(true);
        }
    }

    public void SaveSetData(bool first = false)
    {
        PlayerPrefs.SetString(GamePrefs.setdata, Tools.ObjectToJson(m_data));
    }

    public bool Music
    {
        set
        {
            m_data.m_music = value; SaveSetData();
        }
        get { return m_data.m_music; }
    }

    public bool Effect
    {
        set
        {
            m_data.m_effect = value; SaveSetData();
        }
        get { return m_data.m_effect; }
    }

    public bool Draw
    {
        set { m_data.m_draw = value; SaveSetData(); }
        get { return m_data.m_draw; }
    }

    public bool Move
    {
        set { m_data.m_move = value; SaveSetData(); }
        get { return m_data.m_move; }
    }
}
