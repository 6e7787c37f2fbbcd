//战斗场景用到的枚举(值由配置表的id决定的,注明了来源)

//游戏模式. 不同版本的代码写法不同,同一个模式用别名合并;
//匹配(Normal)就是无尽模式: GamingMannger 只处理冒险、关卡、无尽三种
public enum GameModelType
{
    /// <summary>
    /// Declaration order gives 0, 1 and 2. Every alias below equals GameModelType_EndLess (2), so a
    /// switch cannot list an alias and EndLess as separate cases.
    /// </summary>
    GameModelType_Adventure,
    GameModelType_Level,
    GameModelType_EndLess,
    GameModelType_Endless = GameModelType_EndLess,
    GameModelType_Normal = GameModelType_EndLess,
    /// <summary>
    /// This is an alias of an alias, and it resolves to 2 as well.
    /// </summary>
    GameModelType_Nolmal = GameModelType_Normal,
    NORMAL = GameModelType_Normal
}

//统计模式(海星收集)就是无尽模式
public static class GameingModelConditionType
{
    /// <summary>
    /// A const of enum type, so it compares equal to GameModelType_EndLess and all its aliases.
    /// </summary>
    public const GameModelType gamemodel_Stattistic = GameModelType.GameModelType_EndLess;
}

public enum GameQuality
{
    GameQuality_Good,
    GameQuality_Speed
}

//低端机(Dalvik)用省电画质
public static class ECurrentGameQuality
{
    /// <summary>
    /// Resolves to GameQuality_Speed, which is 1.
    /// </summary>
    public const GameQuality ECurrentGameQuality_Dalvik = GameQuality.GameQuality_Speed;
}

public enum ScreenType
{
    ScreenType_One,
    ScreenType_Two
}

//道具: 值就是 Game_Tools.tools_id
public enum TypeGamingProp
{
    /// <summary>
    /// The ids run consecutively from 5001000 to 5001015; casting a tools_id outside that range
    /// still compiles but gives an unnamed value.
    /// </summary>
    Prop_Deceleration = 5001000,
    Prop_BigGold = 5001001,
    Prop_SmallGold = 5001002,
    Prop_DoubleFoverIntergral = 5001003,
    Prop_DoubleGlod = 5001004,
    Prop_DoubleIntegral = 5001005,
    Prop_Magnet = 5001006,
    Prop_Rocket = 5001007,
    Prop_Invincible = 5001008,
    Prop_SmallDrums = 5001009,
    Prop_BigDrums = 5001010,
    Prop_FishMagnet = 5001011,
    Prop_Collection = 5001012,
    Prop_FishBall = 5001013,
    Prop_LevelBox = 5001014,
    Prop_LevelKey = 5001015
}

//障碍物: 值就是 Game_SceneItem.sceneitem_id (水雷 201007)
public enum TypeObstacle
{
    /// <summary>
    /// Null (0) and LevelPass (1) are not sceneitem ids; the rest run from 201001 to 201026.
    /// </summary>
    Obstacle_Null = 0,
    Obstacle_LevelPass = 1,
    Obstacle_BingKuai = 201001,
    Obstacle_YiDongBingKuai = 201002,
    Obstacle_ChangDaoGui = 201003,
    Obstacle_JieYinDaoGui = 201004,
    Obstacle_ChangScene = 201005,
    Obstacle_ChangTiaoTai = 201006,
    Obstacle_ShuiLei = 201007,
    Obstacle_DaTiaoTai = 201008,
    Obstacle_XiaoTiaoTai = 201009,
    Obstacle_DaHuangYa = 201010,
    Obstacle_FuBiao = 201011,
    Obstacle_TanLiFuBiao = 201012,
    Obstacle_HaiOu = 201013,
    Obstacle_HaiOuDan = 201014,
    Obstacle_ReQiQiu = 201015,
    Obstacle_JiaoShi = 201016,
    Obstacle_JingYu = 201017,
    Obstacle_ShaYu = 201018,
    Obstacle_ZhangYu = 201019,
    Obstacle_JiuShengQuan = 201020,
    Obstacle_KongZhongTanHuangDian = 201021,
    Obstacle_KuaiTing = 201022,
    Obstacle_QianShuiTing = 201023,
    Obstacle_RoleCoin1 = 201024,
    Obstacle_RoleCoin2 = 201025,
    Obstacle_ShuiPao = 201026
}

//技能: 值就是技能id (role.role_skill1~3, motorboat.motorboat_ability1~3)
public enum RoleSkillType
{
    /// <summary>
    /// The values form two runs, 1001001 to 1001003 and 2001001 to 2001003; a table id that matches
    /// neither still casts but has no name.
    /// </summary>
    RoleSkillType_Fish = 1001001,
    RoleSkillType_DoubleGold = 1001002,
    RoleSkillType_DoubleIntegral = 1001003,
    RoleSkillType_Magnet = 2001001,
    RoleSkillType_Rocket = 2001002,
    RoleSkillType_Safe = 2001003
}

//教学关卡: 关卡id的第4~6位
public enum LevelTeachType
{
    /// <summary>
    /// 3 and 6 have no member, so a level id whose digits 4 to 6 are 005 gives TeacheLevel5, while
    /// 003 gives no named value.
    /// </summary>
    TeacheLevel1 = 1,
    TeacheLevel2 = 2,
    TeacheLevel4 = 4,
    TeacheLevel5 = 5,
    TeacheLevel7 = 7,
    TeacheLevel8 = 8
}

//鱼的攻击方式: aquatic_info.attack_type
public enum FishATKType
{
    /// <summary>
    /// The implicit values 0 to 3 line up with the integer attack_type column.
    /// </summary>
    FishATKType_0,
    FishATKType_1,
    FishATKType_2,
    FishATKType_3
}

public static class FishAtkType
{
    public const FishATKType FishAtkType_0 = FishATKType.FishATKType_0;
}

//和 int 的 GamingFishItem.fishLevelType 比较
public static class FishLevelType
{
    /// <summary>
    /// These are plain ints rather than an enum, so they compare with an int field without a cast.
    /// </summary>
    public const int FishLevelType_0 = 0;
    public const int FishLevelType_1 = 1;
}

public enum FishPotionType
{
    /// <summary>
    /// The values start at 1 and run 1, 2, 3; a default 0 has no name.
    /// </summary>
    FishPotionType_1 = 1,
    FishPotionType_2,
    FishPotionType_3
}

public enum FishType
{
    FishType_1,
    FishType_2,
    FishType_3,
    /// <summary>
    /// Fishtype_Random is 3 and comes after the three concrete types.
    /// </summary>
    Fishtype_Random
}

//每日任务的条件 dailytask.task_condition (GamingMannger.setTaskData 的第三个参数)
public enum TaskType
{
    /// <summary>
    /// These are explicit task_condition values; 7 has no member, and the UseItem variants sit at
    /// 0, 3, 5, 6 and 9.
    /// </summary>
    TaskType_UseItem_0 = 0,
    TaskType_Time = 1,
    TaskType_NoImpact = 2,
    TaskType_UseItem = 3,
    TaskType_IntegralCount = 4,
    TaskType_UseItem_1 = 5,
    TaskType_UseItem_2 = 6,
    TaskType_CollectFish = 8,
    TaskType_UseItem_3 = 9
}

public enum TypeTaskCondition
{
    /// <summary>
    /// As an int this equals TaskType_UseItem_3 (9), but values of the two enum types need a cast
    /// before they can be compared.
    /// </summary>
    Collect_StarfishNum = 9
}

public enum TaskBaseType
{
    task_obstraint_many = 6
}

//setTaskData 的第一个参数: 1 累加, 其他为设置
public enum FunctionType
{
    /// <summary>
    /// Only 1 (accumulate) is named; any other int passed means set.
    /// </summary>
    obstacle = 1
}

//dailytask.issum: 0 单局, 1 累计
public enum GameTaskIssum
{
    /// <summary>
    /// 0 (single game) has no member, so an accumulated task is checked against 1.
    /// </summary>
    HierarchicalAccumulation = 1
}

public enum PlayerAddSpeedType
{
    PlayerAddSpeed_0,
    PlayerAddSpeed_1
}

//礼包角色与摩托艇: 值就是 role_id / motorboat_id (礼包 1127: Rob + Motorboats3, 1128: Talvenor + Motorboats2)
public enum RoBoyRoleType
{
    Role_Rob = 703002
}

public enum TalvenorBoyRoleType
{
    Role_Talvenor = 701002
}

public enum MotorBoyBoatType
{
    Motor_Motorboats2 = 802002,
    Motor_Motorboats3 = 803001
}

public enum TalvenorPackType
{
    /// <summary>
    /// None, One and Two are 0, 1 and 2; RoleCoinAI passes these to onOpenTalvenorPack.
    /// </summary>
    TalvenorPackType_None,
    TalvenorPackType_One,
    TalvenorPackType_Two
}

//试玩角色: 特工Talvenor 701003, 闪光安吉拉 702003
public enum RoleTryPlayType
{
    /// <summary>
    /// These are 0, 1 and 2 by order, not the role ids given in the comment above.
    /// </summary>
    None,
    TeGongTalvenor,
    ShanGuangAnJiLa
}

public enum ScreenShowEffectType
{
    Show_Collider,
    Show_Gold,
    Show_Integral,
    Show_Jump,
    Show_AddSpeed,
    Show_YouWin,
    Show_ShanGuangAnJiLa,
    Show_TeGongTalvenor,
    Show_CaiHuaPiao
}

public enum NewTeachType
{
    /// <summary>
    /// There are fifteen steps, 0 to 14. TeachType below reuses the names for 0 to 10, but values
    /// of the two types need a cast to compare.
    /// </summary>
    TeachStep0,
    TeachStep1,
    TeachStep2,
    TeachStep3,
    TeachStep4,
    TeachStep5,
    TeachStep6,
    TeachStep7,
    TeachStep8,
    TeachStep9,
    TeachStep10,
    TeachStep11,
    TeachStep12,
    TeachStep13,
    TeachStep14
}

public enum TeachType
{
    TeachStep0,
    TeachStep1,
    TeachStep2,
    TeachStep3,
    TeachStep4,
    TeachStep5,
    TeachStep6,
    TeachStep7,
    TeachStep8,
    TeachStep9,
    TeachStep10
}

public enum numType
{
    Gold,
    SpecialTime,
    Achievement,
    OverScore,
    OverGold
}

public enum ObstancleState
{
    /// <summary>
    /// ObstancleState_null is 0, so an unset field of this type starts in it; likewise PropState_0
    /// for PropState.
    /// </summary>
    ObstancleState_null,
    ObstancleState_0,
    ObstancleState_1,
    ObstancleState_2
}

public enum PropState
{
    PropState_0,
    PropState_1,
    PropState_2
}
