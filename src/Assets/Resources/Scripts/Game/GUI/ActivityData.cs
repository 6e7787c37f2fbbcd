/*
 * Plain data classes for activities. GetActivityEventResp groups the server's pack, sign-in, task
 * and seven-day welfare data. logAcivityData groups the player's progress, which is kept locally
 * for each activity. The list fields start empty rather than null, and each get…List method
 * returns the list field itself, not a copy. The local classes carry Reset methods that rebuild
 * their status lists with the "not yet claimed" value and zero their day and time fields.
 */
using System.Collections.Generic;

#region 活动服务器数据 (GetActivityEventResp, Global.getAcivityEventData)
public class GetActivityEventResp
{
    public PacksInfo packsinfo;
    public ReportInfo reportinfo;
    public TaskInfo taskinfo;
    public WelfAreInfo welfareinfo;
}

//礼包: packs1/packs2 推荐礼包, packs3-packs6 任务礼包
public class PacksInfo
{
    public string packImage;
    /// <summary>
    /// Starts empty, so callers can iterate it before any data is filled in. packs1 to packs6 are
    /// separate fields and are not part of this list.
    /// </summary>
    public List<Packs> packs = new List<Packs>();
    public Packs packs1;
    public Packs packs2;
    public Packs packs3;
    public Packs packs4;
    public Packs packs5;
    public Packs packs6;

    /// <summary>
    /// Hands out the field itself, so adding to or clearing the returned list changes this object.
    /// </summary>
    public List<Packs> getPacksList() { return packs; }
}

public class Packs
{
    public string propsImage;
    public int propsPrice;
    public RewardMsg rewardmsg;
}

public class RewardMsg
{
    public List<PropsInfo> propsinfo = new List<PropsInfo>();

    public List<PropsInfo> getPropsinfoList() { return propsinfo; }
}

//道具: propsCode 为道具id
public class PropsInfo
{
    /// <summary>
    /// Defaults to an empty string, so an unset id is never null.
    /// </summary>
    public string propsCode = string.Empty;
    public int propsNum;
}

//签到奖励
public class ReportInfo
{
    public List<RewardMsg> signReward = new List<RewardMsg>();

    public List<RewardMsg> getSignRewardList() { return signReward; }
}

//七日福利
public class WelfAreInfo
{
    public List<RewardMsg> reward = new List<RewardMsg>();

    public List<RewardMsg> getRewardList() { return reward; }
}

//任务礼包的任务: taskCode 为 dailytask id
public class TaskInfo
{
    public int limitTime;
    public List<TaskCode> taskCode = new List<TaskCode>();

    public List<TaskCode> getTaskCodeList() { return taskCode; }
}

public class TaskCode
{
    public string taskCode;
    public int condition;
}

//公告
public class NoticeMsg
{
    public string titleMsg;
    public string noticeText;
    public string noticeImage;
}
#endregion

#region 玩家本地活动数据 (GamePrefs.playeracivitydata)
public class logAcivityData
{
    public logSevenRewardData logsvenrewarddata;
    public logSignRewardData logsignrewarddata;
    public logFristPayData logfristpaydata;
    public logTaskPackData logtaskpackdata;
    public logPackRewardData logpackrewarddata;
}

//七日福利: 每天的状态 1 = 未领取, 0 = 已领取
public class logSevenRewardData
{
    public int currentDay;
    public long getRewardTime;
    public List<int> sevenRewardList = new List<int>();

    /// <summary>
    /// Restores the starting state: day and time become 0, and all seven days become 1 (unclaimed).
    /// A new list is assigned, so anyone still holding the old list no longer sees this object's
    /// state.
    /// </summary>
    public void ResetlogSevenRewardData()
    {
        currentDay = 0;
        getRewardTime = 0;
        sevenRewardList = new List<int> { 1, 1, 1, 1, 1, 1, 1 };
    }
}

//签到 (30天): 每天的状态 3 = 未签到 (可补签), 1 = 已签到
public class logSignRewardData
{
    public int currentDay;
    public long getRewardTime;
    public List<int> signRewardList = new List<int>();
    public int currentRepairTime;

    /// <summary>
    /// Builds a fresh list of 30 entries, every one 3, and zeroes the day, the time and the repair
    /// count. The old list object is dropped, not cleared.
    /// </summary>
    public void ResetlogSignRewardData()
    {
        currentDay = 0;
        getRewardTime = 0;
        currentRepairTime = 0;
        signRewardList = new List<int>();
        for (int i = 0; i < 30; i++)
        {
            signRewardList.Add(3);
        }
    }
}

public class logFristPayData
{
    public bool IsBuy;
}

//任务礼包: 礼包状态 1 = 已购买; takslist: dailytask id -> 进度
public class logTaskPackData
{
    public int buyPack1State;
    public int buyPack2State;
    public int buyPack3State;
    public int buyPack4State;
    public bool IsOverTask;
    public bool IsTimeOut;
    public Dictionary<int, int> takslist = new Dictionary<int, int>();
}

//推荐礼包: 礼包状态 1 = 已购买
public class logPackRewardData
{
    public int buyPack1State;
    public int buyPack2State;
}
#endregion
