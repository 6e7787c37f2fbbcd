/*
 * Builds a level node on the stage map. SetItemInfo derives the level id from the node number and
 * reads its saved pass state and star count. Only a passed node, or the one marked by SetNow, gets
 * a click handler. A click opens the level's info panel, except that an unpassed level from 501003
 * upward needs map 0 unlocked first or goes through the ad panel.
 */
using FairyGUI;
using FairyGUI.Utils;
using Talvenor.Arengzhe;

public class ItemMapExt1 : UI_renzhe_gk_dian
{
    
    public bool m_pass = false;
    string m_levelId = string.Empty;
    
    bool m_click = true;
    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
    }

    void OnItemClick()
    {
        AudioManager.Instance.Play(SoundIndex.SOUND_INDEX_BUTTON);
        if(m_click)
        {
            // Parses m_levelId, so the click relies on SetItemInfo having set a numeric id.
            if(int.Parse(m_levelId) >= 501003 && !MapSystem.GetInstance().GetMapData(m_levelId).m_pass)
            {
                if(LevelSystem.GetInstance().GetMapLock(0))
                {
                    GoToGame();
                }
                else
                {
                    RenZheAdvPanel advPanel = BasePanelManager.CreatePanel<RenZheAdvPanel>("RenZheAdvPanel", 0f);

                    // The ad panel receives GoToGame as its callback, so in this branch the level
                    // opens only through that panel.
                    advPanel.SetAdvCall(GoToGame);
                }
            }
            else
            {
                GoToGame();
            }
        }
    }

    void GoToGame()
    {
        PanelManager.GetInstance().GoToMap = true;
        MapInfoPanel mapPanel = BasePanelManager.CreatePanel<MapInfoPanel>("MapInfoPanel", 0f);
        
        mapPanel.SetLevelInfo(m_levelId);
    }

    public void SetItemInfo(int index)
    {
        m_font_num.text = index.ToString();
        // A level id is 501000 plus the node number, so node 3 becomes "501003", the first id the
        // gate in OnItemClick applies to.
        m_levelId = (501000 + index).ToString();

        MapData data = MapSystem.GetInstance().GetMapData(m_levelId);
        m_pass = data.m_pass;
        if(m_pass)
        {
            m_click = true;
            // Page 0 shows the node as open with its stars; page 1 is used for a level not yet
            // passed.
            m_c1.selectedIndex = 0;
            m_renzhe_stars.m_c1.selectedIndex = data.m_star;

            onClick.Add(OnItemClick);
        }
        else
        {
            m_c1.selectedIndex = 1;
        }
    }


    public void SetNow()
    {
        m_click = true;
        m_c1.selectedIndex = 0;

        m_t0.Play();

        onClick.Add(OnItemClick);
    }
}
