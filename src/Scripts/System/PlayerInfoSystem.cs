/*
 * Keeps the player's lasting profile (role and motor choice, scores, hearts, hammers, diamond
 * positions and status flags) in one PlayerData object. Init loads it from PlayerPrefs as JSON,
 * and SavePlayerInfo rewrites it whole. Most property setters write their field and save at once;
 * LevelNum and the Try ids stay in memory only. Hearts regenerate from a stored timestamp:
 * PlusHeart turns elapsed seconds into hearts, and GetHeartTime reports the seconds left until the
 * next one. Hammer and heart changes notify listeners registered through the Add and Remove call
 * methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerInfoSystem : Singleton<PlayerInfoSystem>
{
    /// <summary>
    /// 该类主要处理关卡之后 玩家获得的数据
    /// </summary>
    private PlayerData m_playerInfo = new PlayerData();

    /// <summary>
    /// Listeners fired by the HammerNum setter. They are combined with += and -=, so the field is
    /// null when none are registered.
    /// </summary>
    private SystemTools.VoidCallBack m_hammerCallBack;

    /// <summary>
    /// 临时角色 局内试用
    /// </summary>
    public int TryRoleId = 0;
    /// <summary>
    /// Like TryRoleId, a nonzero value overrides the saved choice in GetUsingMotor. Neither Try id
    /// is persisted, and NoneTry resets both to zero.
    /// </summary>
    public int TryMotorId = 0;

    LevelPassType m_levelType;

    /// <summary>
    /// Heart cap used by HeartIsMax and by the clamp in PlusHeart. It is not persisted.
    /// </summary>
    public int maxHeart = 10;

    /// <summary>
    /// Returns the trial role when TryRoleId is nonzero, otherwise the saved UsingRole. Zero
    /// therefore means no trial.
    /// </summary>
    public int GetUsingRole()
    {
        int t = UsingRole;
        if (TryRoleId != 0)
        {
            t = TryRoleId;
        }

        return t;
    }

    public int GetUsingMotor()
    {
        int t = UsingMotor;
        if (TryMotorId != 0)
        {
            t = TryMotorId;
        }

        return t;
    }

    public LevelPassType LevelType
    {
        get { return m_levelType; }
        set { m_levelType = value; }
    }

    /// <summary>
    /// Invoked by the HeartNum setter after saving, so listeners read a value that is already
    /// stored.
    /// </summary>
    private SystemTools.VoidCallBack m_heartCallBack;
    
    public void AddHammerCall(SystemTools.VoidCallBack call)
    {
        m_hammerCallBack += call;
    }
    public void RemoveHammerCall(SystemTools.VoidCallBack call)
    {
        m_hammerCallBack -= call;
    }

    public void AddHeartCall(SystemTools.VoidCallBack call)
    {
        m_heartCallBack += call;
    }
    public void RemoveHeartCall(SystemTools.VoidCallBack call)
    {
        m_heartCallBack -= call;
    }

    /// <summary>
    /// Loads the saved profile when its key exists. On first run the default PlayerData is written
    /// out so later loads find the key. VIP players get forced ads switched off on every start.
    /// </summary>
    public override void Init()
    {
        if (PlayerPrefs.HasKey(GamePrefs.playinfo))
        {
            string str = PlayerPrefs.GetString(GamePrefs.playinfo);
            m_playerInfo = Tools.JsonToObject<PlayerData>(str);
        }
        else
        {
            SavePlayerInfo();
        }

        if (m_playerInfo.isVip)
        {
            SDKMannger.Instance.setForceADSwitch(false);
        }
    }
    
    public void SetDisTalvenorTime()
    {
        // Sets the deadline 300 past GameTimeSystem's current time. GetDisTalvenorTime exposes it
        // for comparison against that same clock.
        m_playerInfo.disTalvenorTime= GameTimeSystem.GetInstance().GetTime() + 300;
        SavePlayerInfo();
    }

    public long GetDisTalvenorTime()
    {
        return m_playerInfo.disTalvenorTime;
    }

    public void TalvenorGiftFinish()
    {
        // Puts the deadline 300 behind the current time, so it already lies in the past.
        m_playerInfo.disTalvenorTime = GameTimeSystem.GetInstance().GetTime() - 300;
        SavePlayerInfo();
    }

    public void SavePlayerInfo()
    {
        // Serializes the entire PlayerData on every call; there is no partial or batched write.
        PlayerPrefs.SetString(GamePrefs.playinfo, Tools.ObjectToJson(m_playerInfo));
    }

    public string PlayerName
    {
        set
        {
            m_playerInfo.playerName = value;
            SavePlayerInfo();
        }
        get
        {
            return m_playerInfo.playerName;
        }
    }

    public bool TryAngle
    {
        set
        {
            m_playerInfo.tryAngle = value;
            SavePlayerInfo();
        }
        get { return m_playerInfo.tryAngle; }
    }

    public bool TryTalvenor
    {
        set
        {
            m_playerInfo.tryTalvenor = value;
            SavePlayerInfo();
        }
        get { return m_playerInfo.tryTalvenor; }
    }

    public void NoneTry()
    {
        TryRoleId = 0;
        TryMotorId = 0;
    }

    /// <summary>
    /// The value is stored only once the teaching data's m_rank flag is set; earlier writes are
    /// dropped silently.
    /// </summary>
    public int PlayTime
    {
        set
        {
            TeachData data = Singleton<TeachSystem>.GetInstance().GetData();
            if (data.m_rank)
            {
                m_playerInfo.playTime = value;
                SavePlayerInfo();
            }
        }
        get 
        {
            return m_playerInfo.playTime; 
        }
    }

    public int UsingRole
    {
        set 
        {
            m_playerInfo.usingRoleId = value;
            SavePlayerInfo();
        }
        get { return m_playerInfo.usingRoleId; }
    }

    public int UsingMotor
    {
        set
        {
            m_playerInfo.usingMotorId = value;
            SavePlayerInfo();
        }
        get { return m_playerInfo.usingMotorId; }
    }

    public int TopScore
    {
        set
        {
            // Equal scores pass as well as higher ones, so repeating the best score still saves,
            // uploads and raises the prompt. Lower values are ignored.
            if (m_playerInfo.topScore <= value)
            {
                m_playerInfo.topScore = value;
                SavePlayerInfo();
                // Upload to the rank service and the SDK happens only when Global reports a
                // network.
                if (Global.Instance.GetIsNet)
                {
                    UpLoadScore(value);
                    SDKMannger.setScoreUpdate(value);
                }
                Singleton<PanelManager>.GetInstance().UpPrompt = true;
            }
        }
        get 
        {
            return m_playerInfo.topScore; 
        }
    }

    public void UpLoadScore(int score)
    {
        // Only a player whose current dan has id 5 is uploaded. The extra payload is
        // "role,motor,score": role 3, motor 2 and score 150 give "3,2,150". Rank data is then
        // requested with arguments 0 and 100.
        if (Singleton<DanSystem>.GetInstance().GetNowDan().id == 5)
        {
            string str = (UsingRole).ToString() + ",";
            str += (UsingMotor).ToString() + ",";
            str += (SystemTools.GetScore()).ToString();

            RankSystem.Instance.UploadData(m_playerInfo.playerName, 0, score, str);
            RankSystem.Instance.GetRankData(0, 100);
        }
    }

    public int TopTimes
    {
        set
        {
            // Only strictly greater values are stored, unlike TopScore. A caller's TopTimes++
            // always passes the larger value.
            if (m_playerInfo.topTimes < value)
            {
                m_playerInfo.topTimes = value;
                SavePlayerInfo();
            }
        }
        get
        {
            return m_playerInfo.topTimes; 
        }
    }

    public bool HeartIsMax()
    {
        bool result = false;
        // Also true when HeartNum is above maxHeart.
        if (HeartNum >= maxHeart)
        {
            result = true;
        }

        return result;
    }

    public int HeartNum
    {
        set
        {
            // Nothing is clamped here, so any int is stored. Saving happens before listeners are
            // notified.
            m_playerInfo.heartNum = value;
            SavePlayerInfo();
            if (m_heartCallBack != null)
            {
                m_heartCallBack();
            }
        }
        get { return m_playerInfo.heartNum; }
    }

    public int GetHeartTime()
    {
        // Seconds since the Unix epoch measured in local time. PlusHeart and ResetHeartTime use
        // the same clock.
        TimeSpan a = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long current = (long)a.TotalSeconds;
        // Seconds left until the next heart: 600 minus the time since heartTime. Ten minutes after
        // heartTime this is 0, and later it turns negative until PlusHeart moves heartTime
        // forward.
        return m_perHeartTime - (int)(current - m_playerInfo.heartTime);
    }

    public int HammerNum
    {
        set
        {
            // Listeners are called before saving, the reverse of the HeartNum order.
            m_playerInfo.hammerNum = value;
            if (m_hammerCallBack != null)
            {
                m_hammerCallBack();
            }
            SavePlayerInfo();
        }
        get
        {
            return m_playerInfo.hammerNum;
        }
    }

    public int LevelNum
    {
        set
        {
            // Kept in memory only. It reaches PlayerPrefs with the next save, such as the one made
            // by the HammerNum++ that follows in PassLevel.
            m_playerInfo.levelNum = value;
        }
        get
        {
            return m_playerInfo.levelNum;
        }
    }

    /// <summary>
    /// Seconds per regenerated heart, which is ten minutes.
    /// </summary>
    private const int m_perHeartTime = 10 * 60;

    public void PlusHeart()
    {
        TimeSpan a = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long current = (long)a.TotalSeconds;
        int passTime = (int)(current - m_playerInfo.heartTime);
        // Only whole intervals become hearts. For example, 1500 seconds since heartTime gives 2
        // hearts with 300 seconds left over.
        int plusHeartNum = passTime / m_perHeartTime;

        // At the cap no hearts are added and heartTime is left unchanged.
        if (!HeartIsMax())
        {
            // The clamp keeps the total within 0..maxHeart. Going through the HeartNum setter also
            // saves and fires the heart listeners.
            HeartNum = Mathf.Clamp((HeartNum + plusHeartNum), 0, maxHeart);
            // heartTime moves back by the leftover, so partial progress carries over. In the
            // example it becomes current-300, and GetHeartTime then reports 300.
            m_playerInfo.heartTime = current - passTime % m_perHeartTime;
        }
        SavePlayerInfo();
    }

    /// <summary>
    /// Restarts the regeneration interval from now and drops any partial progress.
    /// </summary>
    public void ResetHeartTime()
    {
        TimeSpan a = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long current = (long)a.TotalSeconds;
        m_playerInfo.heartTime = current;
        SavePlayerInfo();
    }

    /// <summary>
    /// Each cleared level adds one to LevelNum and to HammerNum and marks the result Success. The
    /// HammerNum setter's save persists both counts.
    /// </summary>
    public void PassLevel()
    {
        LevelNum++;
        HammerNum++;
        LevelType = LevelPassType.Success;
    }

    public long VisitTime
    {
        set
        {
            m_playerInfo.visitTime = value;
            SavePlayerInfo();
        }
        get
        {
            return m_playerInfo.visitTime;
        }
    }

    //保存钻石地址
    public void AddDiamond(Vector3 pos)
    {
        // Duplicates are not checked, so the same position can be stored twice.
        m_playerInfo.m_diamondPos.Add(new threeValue(pos.x,pos.y,pos.z));
        SavePlayerInfo();
    }

    public void RemoveDiaond(Vector3 pos)
    {
        for (int i = 0; i < m_playerInfo.m_diamondPos.Count; i++)
        {
            threeValue t = m_playerInfo.m_diamondPos[i];
            // Compares floats exactly on all three axes. Only the first match is removed, and the
            // profile is saved even when nothing matched.
            if (t.m_x == pos.x && t.m_y == pos.y && t.m_z == pos.z)
            {
                m_playerInfo.m_diamondPos.RemoveAt(i);
                break;
            }
        }

        SavePlayerInfo();
    }

    public List<threeValue> GetAllDiamond()
    {
        // Returns the live list, so edits made through it are persisted only by a later save.
        return m_playerInfo.m_diamondPos;
    }

    public bool IsYin
    {
        set
        {
            m_playerInfo.isYin = value; SavePlayerInfo();
        }
        get { return m_playerInfo.isYin; }
    }

    public bool IsGold
    {
        set { m_playerInfo.isGold = value; SavePlayerInfo(); }
        get { return m_playerInfo.isGold; }
    }

    public bool IsDiamond
    {
        set { m_playerInfo.isDiamond = value; SavePlayerInfo(); }
        get { return m_playerInfo.isDiamond; }
    }

    public bool IsKing
    {
        set { m_playerInfo.isKing = value; SavePlayerInfo(); }
        get { return m_playerInfo.isKing; }
    }
    public bool IsVip
    {
        // Writing this saves the flag but leaves the ad switch alone; Init applies it on the next
        // start.
        set { m_playerInfo.isVip = value; SavePlayerInfo(); }
        get { return m_playerInfo.isVip; }
    }
}
