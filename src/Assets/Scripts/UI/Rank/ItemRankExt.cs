/*
 * Builds a leaderboard row: construction caches its three text fields, and SetItemInfo writes the
 * rank number, player name and score into them.
 */
using FairyGUI;
using FairyGUI.Utils;

public class ItemRankExt : GComponent
{
    GTextField m_rankNum;
    GTextField m_playerName;
    GTextField m_score;

    public override void ConstructFromXML(XML cxml)
    {
        base.ConstructFromXML(cxml);

        m_rankNum = this.GetChild("Rank_parts_02").asTextField;
        m_playerName = this.GetChild("Rank_parts_03").asTextField;
        m_score = this.GetChild("Rank_parts_04").asTextField;
    }

    public void SetItemInfo(int index,string name,int score)
    {
        // The index is shown exactly as passed, with no offset added.
        m_rankNum.text = index.ToString();
        m_playerName.text = name;
        m_score.text = score.ToString();
    }
}
