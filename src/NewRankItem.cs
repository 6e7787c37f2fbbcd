/*
 * Fills one leaderboard row from a PlayerRankData entry. Ranks 1 to 3 show a medal icon and other
 * ranks a number, followed by the name, the score and a field taken from otherdata. The local
 * player's row shows the name from PlayerInfoSystem.
 */
using UnityEngine;
using FairyGUI.Utils;
using Talvenor.Z_phb;

public class NewRankItem : UI_phb_ban_02
{
    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
    }

    public void SetItemInfo(int index, PlayerRankData data)
    {
        // Controller state 0 shows the medal icon; the default branch switches to state 1 to show
        // the rank number instead.
        m_c1.selectedIndex = 0;
        switch (index)
        {
            case 1:
                m_zzq_02.url = FairyGUI.UIPackage.GetItemURL("Z_phb", "rank_tb_01");
                break;
            case 2:
                m_zzq_02.url = FairyGUI.UIPackage.GetItemURL("Z_phb", "rank_tb_02");
                break;
            case 3:
                m_zzq_02.url = FairyGUI.UIPackage.GetItemURL("Z_phb", "rank_tb_03");
                break;
            default:
                m_c1.selectedIndex = 1;
                m_font_num.text = index.ToString();
                break;
        }
        m_font_01.text = data.uname;
        m_Main_Title_02.text = data.scores.ToString();
        if (data.otherdata != string.Empty)
        {
            // This takes the third comma-separated field, so a non-empty otherdata needs at least
            // three fields.
            m_Main_Title_05.text = data.otherdata.Split(',')[2];
        }

        if (IsSelf(data))
        {
            m_font_01.text = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
        }
    }

    public bool IsSelf(PlayerRankData dat)
    {
        RankData data = RankSystem.Instance.GetObjData;
        bool b = false;
        // The local player is matched by uid against the last entry of m_allData, which must be
        // non-empty.
        if (data.m_allData[data.m_allData.Count - 1].uid == dat.uid)
        {
            b = true;
        }
        return b;
    }
}
