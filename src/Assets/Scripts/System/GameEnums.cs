//菜单与系统用到的枚举(存档里的枚举按数字保存,不要调整已有成员的顺序)

//货币 SystemTools.GetMoneyType/GetMoneyId: 101钻石 102金币 104人民币 105积分
public enum MoneyType
{
    /// <summary>
    /// Member values run from 0 to 4 (DIAMOND 0, FREE 4); the ids listed above are not these
    /// values.
    /// </summary>
    DIAMOND,
    GOLD,
    RMB,
    SCORE,
    FREE
}

//技能碎片 SystemTools.GetClipType/GetClipId: 3001001~3001003 角色, 4001001~4001003 摩托艇, 4001004 万能碎片
public enum SkillClipType
{
    /// <summary>
    /// Values run from 0 to 7, with TOOLCLIP 6 and NOTHING 7.
    /// </summary>
    MAGNET,
    GOLDTIME,
    SCORETIME,
    SPEEDTIME,
    DARTTIME,
    DEFENSETIME,
    TOOLCLIP,
    NOTHING
}

//宝箱 SystemTools.GetBoxId: FREE 9001001, MISSION 9002001, DIAMOND 9003001, ADV 9004001
public enum BoxType
{
    /// <summary>
    /// MISSION is 0 and FREE is 3, an order that differs from the box ids listed above.
    /// </summary>
    MISSION,
    ADV,
    DIAMOND,
    FREE
}

public enum BoxState
{
    MONEYOPEN,
    NOBOX,
    NOTOPEN,
    NOWOPEN
}

//引导 TeachSystem.GetTypeIndex: FIRSTGAME 1, MISSION 2, BOX 3, FISH 4 (Game_teachPlot.type)
public enum TeachFaceType
{
    /// <summary>
    /// Values are BOX 0, FIRSTGAME 1, FISH 2 and MISSION 3, which do not match the plot type
    /// numbers listed above.
    /// </summary>
    BOX,
    FIRSTGAME,
    FISH,
    MISSION
}

//鱼池 401001~401003
public enum PoolType
{
    one,
    two,
    three
}

//boat 商店1009, role 商店1008
public enum PromptType
{
    boat,
    role
}

//role.unlock_res: -2 签到, -3 充值, -4 建造
public enum ChooseState
{
    LOCK,
    SELECT,
    UNSELECT,
    Open,
    TRY,
    SIGN,
    RECHARGE,
    BUILD
}

public enum SDKType
{
    SDK_SouGou,
    SDK_MeiZu,
    SDK_Lenovo,
    SDK_HuaWei,
    SDK_LeShi,
    SDK_XiaoMi,
    SDK_aiqiyi,
    SDK_Oppo,
    SDK_qingning,
    SDK_jinli,
    SDK_zhongxing,
    SDK_ali,
    SDK_htc,
    SDK_tiantian,
    SDK_BaiDu,
    SDK_4399,
    SDK_kupai,
    SDk_360,
    SDK_anzhi,
    SDK_VIVO,
    SDK_yingyongbao,
    SDK_taptap,
    SDK_zhexinit,
    SDK_UC,
    SDK_samsung,
    SDK_Text
}

public enum AniType
{
    one,
    two,
    three,
    four
}

//段位: 青铜 白银 黄金 钻石 王者
public enum DanType
{
    QT,
    BY,
    HJ,
    ZS,
    WZ
}

public enum GameAcivityType
{
    GameAcivityType_SevenReward,
    GameAcivityType_SignReward,
    GameAcivityType_FirstPay,
    GameAcivityType_CDK,
    GameAcivityType_AcivityGift,
    GameAcivityType_AcivityTask
}

public enum GetTyoe
{
    NOTHING,
    NORMOL,
    REPAIR
}

public enum GoBtnType
{
    Normal,
    Angle,
    Talvenor
}

//SystemTools.WhatId: 角色, 摩托艇, Game_Item 里的物品
public enum IdType
{
    ITEM,
    MOTOR,
    NOTHING,
    ROLE
}

public enum LevelPassType
{
    Null,
    Success,
    Faild
}

public enum RechargeType
{
    GOTPROP,
    NORECHARGE,
    RECHARGE
}

public enum SevenPropType
{
    GOT,
    NOTGET,
    REPAIR,
    DayNot
}

public enum SwimTaskType
{
    NoFinish,
    Finish,
    PropIsGet
}

//声音: 值就是 Game_music.musicId
public enum AudioType
{
    /// <summary>
    /// The explicit values let a member be cast straight to an int id, as
    /// AudioManager.Play(AudioType) does.
    /// </summary>
    Collision = 106,
    getdaoju = 109,
    propdemage = 114,
    bigcoin = 116,
    smallcoin = 117,
    rockSound = 120,
    yinxing = 121,
    jingyushezou = 123,
    zhuojiubuhaoquan = 124,
    /// <summary>
    /// clickButton shares 141 with AudioKey_1, SoundName.System and SOUND_INDEX_BUTTON, so all four
    /// point to the same table entry.
    /// </summary>
    clickButton = 141
}

public enum AudioKey
{
    AudioKey_7 = 137,
    MainPanelBG = 138,
    AudioKey_6 = 140,
    AudioKey_1 = 141
}

public enum SoundName
{
    System = 141
}

public enum UISound
{
    /// <summary>
    /// 137 is the id AudioManager.playButtonClose plays, and AudioKey_7 has the same value.
    /// </summary>
    Close = 137,
    Start = 139,
    Reward = 142
}

//直接传给 AudioManager.Play(int), 所以是常量
public static class SoundIndex
{
    public const int SOUND_INDEX_BUTTON = 141;
    public const int SOUND_INDEX_BUMB = 140;
    public const int SOUND_INDEX_NOTENOUGH = 143;
    public const int SOUND_INDEX_LEVELUP = 171;
}
