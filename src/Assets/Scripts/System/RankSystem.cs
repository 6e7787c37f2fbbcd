/*
 * Keeps a leaderboard view in step with RankServer.Leaderboard by uploading scores under a
 * per-device id and querying a window of rows into one shared RankData. A caller sets a callback
 * pair with SetCallBack and then calls GetRankData, which uses that pair for one query and
 * remembers it, with the window, for a later refetch. Each successful answer rebuilds the rows in
 * place and appends the player's own row last. UploadJiaData tops the board up to ten entries with
 * generated players and repeats the last query.
 */
using System.Collections.Generic;
using UnityEngine;

//排行榜上的一行: 玩家自己的行 uid 为 -1
public class PlayerRankData
{
    public int uid;
    public string uname = string.Empty;
    public int scores;
    //名次, 0 = 未上榜
    public int rank;
    //"角色id,摩托艇id,战力"
    public string otherdata = string.Empty;
}

public class RankData
{
    //榜单的行, 最后一行是玩家自己
    public List<PlayerRankData> m_allData = new List<PlayerRankData>();
    //榜单的行数 (不含最后一行)
    public int allcount;
}

/// <summary>
///   排行榜: 上传玩家的最高分, 拉取排行榜
/// </summary>
public class RankSystem : Singleton<RankSystem>
{
    const string playerIdKey = "rankPlayerId";

    RankData m_data = new RankData();
    PlayerRankData m_self = new PlayerRankData();
    //下一次拉取的回调
    SystemTools.VoidCallBack m_successCall;
    SystemTools.VoidCallBack m_errorCall;
    //上一次拉取的参数, 补充假数据后重新拉取
    SystemTools.VoidCallBack m_lastSuccessCall;
    SystemTools.VoidCallBack m_lastErrorCall;
    /// <summary>
    /// The defaults 0 and 100 are what UploadJiaData queries with if no GetRankData has run yet.
    /// </summary>
    int m_start;
    int m_count = 100;

    public RankData GetObjData
    {
        get { return m_data; }
    }

    public PlayerRankData SelfInfo
    {
        get { return m_self; }
    }

    static string PlayerId
    {
        get
        {
            if (!PlayerPrefs.HasKey(playerIdKey))
            {
                // The id is generated once per device as 32 hex digits (format "N") and saved at
                // once, so later uploads and queries share it.
                PlayerPrefs.SetString(playerIdKey, System.Guid.NewGuid().ToString("N"));
                PlayerPrefs.Save();
            }
            return PlayerPrefs.GetString(playerIdKey);
        }
    }

    public void SetCallBack(SystemTools.VoidCallBack successCall, SystemTools.VoidCallBack errorCall)
    {
        m_successCall = successCall;
        m_errorCall = errorCall;
    }

    //type: 榜单类型, 只有一个榜单 (0)
    public void UploadData(string playerName, int type, int score, string otherData)
    {
        // No callback is passed here, so nothing reports whether the upload succeeded.
        RankServer.Leaderboard.Upload(PlayerId, playerName, score, otherData);
    }

    public void GetRankData(int start, int count)
    {
        // The pair is taken and cleared, so each callback fires for one query only; calling
        // GetRankData again without SetCallBack runs with no callbacks.
        SystemTools.VoidCallBack success = m_successCall;
        SystemTools.VoidCallBack error = m_errorCall;
        m_successCall = null;
        m_errorCall = null;
        // The callbacks are kept with start and count so UploadJiaData can repeat this exact query
        // with the same callbacks.
        m_lastSuccessCall = success;
        m_lastErrorCall = error;
        m_start = start;
        m_count = count;
        RankServer.Leaderboard.Query(PlayerId, start, count, answer =>
        {
            // A null answer counts as failure, and m_data keeps its previous rows.
            if (answer == null)
            {
                if (error != null) error();
                return;
            }
            SetData(answer);
            if (success != null) success();
        });
    }

    //榜单不足10人时, 用虚拟玩家 (匹配用的名字, 角色, 摩托艇和分数) 补足, 再重新拉取
    public void UploadJiaData()
    {
        ReadXml xml = ReadXml.Instance;
        // This uploads 10 - allcount generated players, so allcount 7 gives 3 uploads; at 10 or
        // more nothing is uploaded but the query still reruns. Each name, dan, role and motor list
        // must be non-empty, since Random.Range(0, 0) yields index 0.
        for (int i = m_data.allcount; i < 10; i++)
        {
            string name = xml.m_before[Random.Range(0, xml.m_before.Count)].before + xml.m_after[Random.Range(0, xml.m_after.Count)].after;
            Dan_data dan = xml.m_danData[Random.Range(0, xml.m_danData.Count)];
            string other = xml.m_useRole[Random.Range(0, xml.m_useRole.Count)].role + ","
                + xml.m_useMotor[Random.Range(0, xml.m_useMotor.Count)].motor + "," + dan.sorce_time;
            // The score is the dan's top score scaled by a factor from 0.8 to 1.2 and truncated,
            // so 1000 gives 800 to 1200. Each player gets a fresh id, so it is a separate board
            // entry.
            RankServer.Leaderboard.Upload(System.Guid.NewGuid().ToString("N"), name, (int)(dan.top_score * Random.Range(0.8f, 1.2f)), other);
        }
        SetCallBack(m_lastSuccessCall, m_lastErrorCall);
        GetRankData(m_start, m_count);
    }

    //同一个 RankData 刷新内容, 持有它的界面随之更新
    void SetData(RankServer.Answer answer)
    {
        // The same RankData instance is refilled, so anything holding GetObjData sees the new rows
        // without fetching the object again.
        m_data.m_allData.Clear();
        foreach (RankServer.Row row in answer.rows)
        {
            m_data.m_allData.Add(ToRankData(row, answer.self));
        }
        // allcount is taken before the self row is added, so it counts only the board rows.
        m_data.allcount = m_data.m_allData.Count;
        // Without a self row the player gets an empty entry (uid 0, rank 0), so the list always
        // ends with a self row.
        m_self = answer.self == null ? new PlayerRankData() : ToRankData(answer.self, answer.self);
        m_data.m_allData.Add(m_self);
    }

    PlayerRankData ToRankData(RankServer.Row row, RankServer.Row self)
    {
        PlayerRankData data = new PlayerRankData();
        // A board row whose uid matches the player's own is marked -1, and so is the self row
        // itself.
        data.uid = self != null && row.uid == self.uid ? -1 : row.uid;
        data.uname = row.name;
        data.scores = row.score;
        data.rank = row.rank;
        data.otherdata = row.other;
        return data;
    }
}
