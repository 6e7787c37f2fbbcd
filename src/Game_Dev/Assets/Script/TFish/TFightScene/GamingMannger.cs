/*
 * Runs one session of the boat-running scene as a singleton MonoBehaviour. Awake reads the game
 * mode from Global, binds the HUD and player rig by fixed hierarchy paths, picks the chunk list
 * for that mode and queues the chunk files. Start keeps the game paused until a scene backdrop and
 * two placed chunks exist, then starts the countdown. Chunks are built from compressed .lmd files
 * into GameObjects that are cached by name and moved between the active strip and a pool. When the
 * oldest chunk scrolls past, onSetLevelMoveOver recycles it and createSmallLevel mounts the next
 * one 109 units further on. Distance from SetPlayerDistance drives score, teaching prompts, tunnel
 * exits and the rival race, while the collision callbacks apply pickups, timed power-ups and
 * damage, most undone by coroutines after a table-driven duration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class GamingMannger : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake and read by other scripts through Instance; a second copy of this
    /// component would replace it when it wakes.
    /// </summary>
    private static GamingMannger instance;
    /// <summary>
    /// Reassigned in InitDefine to ModelScene/levelList. Its children are the active chunk slots,
    /// oldest first: onSetLevelMoveOver takes child 0 away, and Start and the tunnel entry both
    /// wait until it holds at least two.
    /// </summary>
    public Transform smallLevelParent;
    private UILabel laLevelDistance;
    private UILabel laHightLevelDistance;
    private UILabel laRemainDrums;
    private UISprite spRemainDrums;
    private UILabel laGoldCount;
    private UILabel laIntegral;
    /// <summary>
    /// Digit display for the running score; frushIntegralCount writes to it only when the score has
    /// grown since its previous call.
    /// </summary>
    private LabelMannger IntegralNum;
    private UISprite spIntegralNum;
    private UIGrid numList;
    private GamingAchievementMannger gameAchievementUI;
    private UIGrid propUseGrid;
    private GameObject buttonPause;
    private GameObject gameOverUI;
    private GameObject HeiPingUI;
    private GameObject useProUI;
    private GameObject loadingUI;
    private GameObject gamePauseUI;
    private GameObject DaojishiUI;
    private GameObject FishEffectUI;
    private GameObject reviveUI;
    private GameObject buttonTask;
    private GameObject teachUI;
    private GamingPayUi PayUI;
    private GamingTextTiShi textTishiUI;
    private GameTaskTishi gameTaskUIData;
    public GameObject speedLineEffect;
    private GameObject fishScessfulUI;
    public GameObject textUI;

    private GameObject fishUI;
    /// <summary>
    /// Recycled chunks, backdrops and preloaded objects are parked here at local origin until a
    /// later load reuses them.
    /// </summary>
    private Transform ObjPool;//物品对象池
    private Transform effcctworldparent;
    private Transform WaterParent;

    private Transform suidaoParent;
    private Transform firstsuidao;//第一个隧道管理器；
    private Transform secondsuidao;//第二个隧道管理器；
    private GameObject LanghuaLeft;

    private Transform intergralTransform;
    /// <summary>
    /// Display of the score multiplier; the GetLogGamingNum setter and the double-score flush
    /// effect both refresh it through frushTimeFunc.
    /// </summary>
    private LabelMannger IntegralTime;
    /// <summary>
    /// Flying pickup icons built in InitDefine from prop_3_UI and prop_5_UI; PropFlyFunc sends the
    /// second one for double-score pickups and the first one for every other type, and
    /// detimeflushEffect hides whichever is active.
    /// </summary>
    public GameObject propDoubleIntModel1;
    public GameObject propDoubleIntModel2;
    /// <summary>
    /// Fish panel controller taken from Panel_Fish in InitDefine; the fishing methods below forward
    /// to it.
    /// </summary>
    public GamingFishMannger fishManngerData;
    private UIPlayTween scoreTweenPlay;
    private GameObject effect_socre;
    /// <summary>
    /// Integer distance from the last SetPlayerDistance call made outside a tunnel; setTaskData
    /// measures collision-free stretches from it.
    /// </summary>
    private int logLevelDisatnce = 0;
    /// <summary>
    /// Slot index for the next chunk; SetSmallLevelPotion turns it into a z of index times 109, and
    /// tunnel entry sets it back to 0 so the new scene starts at the origin.
    /// </summary>
    private int createSmallCount = 0;
    /// <summary>
    /// Hit points; SetRoleInitHp sets 1, so an obstacle with table damage 2 or more ends the run
    /// while damage 1 leaves 0 and the run goes on.
    /// </summary>
    private int roleStartHp = 0;
    /// <summary>
    /// Coins gathered this run in raw table units, before any multiplier; its whole part is shown
    /// in the coin label.
    /// </summary>
    public float logLevelGoldCount = 0;
    private float logLevelIntegral = 0;
    /// <summary>
    /// Backing field for the score; distance, coins, side hits and function hits all add to it.
    /// </summary>
    private float _logPlayerIntegralCount = 0;
    /// <summary>
    /// Distance rounded up to a whole number; endless chunk selection reads it, and tunnel entry
    /// resets it to 0 for the next scene.
    /// </summary>
    public int logPlayerDistance = 0;
    /// <summary>
    /// Fuel pickups add their table value here through setDrumsCB.
    /// </summary>
    private float startDrums = 40f;//汽油集数
    private float remainDrums = 40f;
    /// <summary>
    /// InitData overwrites this start value with constant table entry 7.
    /// </summary>
    private float gasolineConsume = 10f;//耗油值

    /// <summary>
    /// Level name of the mission last drawn by getLevelName, left empty when no mission was drawn.
    /// </summary>
    private string logBeforeLevelName = string.Empty;
    /// <summary>
    /// Timed power-ups currently shown on the HUD, each with its own countdown; Update ticks every
    /// entry while IsUseProp is set.
    /// </summary>
    private List<GamingPropUseMannger> usePropItemList = new List<GamingPropUseMannger>();
    private List<Game_Fish> fishdataList = new List<Game_Fish>();

    public float waterSpeed = 0.05f;
    private UILabel laDaoJiShi;
    private UIPlayTween tweenDaojishi;
    private GameEnergy gameenergyMannger;

    //所有预加载关卡;
    private Dictionary<string, GameObject> levelIdRes = new Dictionary<string, GameObject>();

    //所有关卡ID 信息
    private Dictionary<string, GameObject> dic_LevelRes = new Dictionary<string, GameObject>();

    //所有读取过的关卡;
    public Dictionary<string, GamingLevelData> dic_levelDate = new Dictionary<string, GamingLevelData>();

    //加成
    public bool isDoubleGold = false;
    private bool isDoubleIntegral = false;
    public bool IsOpenMagnet = false;
    public bool IsSafety = false;
    public bool IsRocket = false;
    public bool IsDieState = false;
    //是否有道具在使用
    public bool IsUseProp = false;

    public bool IsStartDaoJiShi = false;

    /// <summary>
    /// Score multiplier: 1 in adventure mode, SystemTools.GetScore() in the other modes;
    /// double-score pickups double it for a while and the run-long pickup raises it for good.
    /// </summary>
    private int _loggamingNum = 1;

    private int _reviveCount = 1;

    /// <summary>
    /// Stays -1 until a collect-item task with condition 9 sets it; collected items are then logged
    /// under this id by setColliderData.
    /// </summary>
    public int _logCollectionId = -1;

    /// <summary>
    /// Tutorial flags, replaced in Awake by the saved copy when the preference exists.
    /// </summary>
    public GamingIsTeach IsTeachData = new GamingIsTeach();

    private int loadCount = 0;

    public int roleNameId;
    private int boatNameId;

    public bool IsGetLevelPassKey = false;

    private Dictionary<int, GameObject> dic_GameLevel = new Dictionary<int, GameObject>();

    //玩家角色
    private GameObject _playerrole;
    public GameControl playerControl;
    public Camera newCameraMain;

    //记录高度差
    public int logHightInteral;

    //开始动作播放;
    public bool isStartBeforeAction = false;
    /// <summary>
    /// Copied from Global in Awake; setup, chunk choice, task logging, the revive flow and the exit
    /// scene all branch on it.
    /// </summary>
    public GameModelType gameModelType = GameModelType.GameModelType_Adventure;
    /// <summary>
    /// Ordered chunk ids for the fixed-layout modes and the teaching run, each list ending with its
    /// pass-level chunk; createSmallLevel consumes it through logLevelIndex.
    /// </summary>
    private List<string> passLevelList = new List<string>();
    /// <summary>
    /// Scene theme number; it builds backdrop names such as Scene_02_1 and is matched against each
    /// mission's scene_id.
    /// </summary>
    private int _getsceneId = 0;

    /// <summary>
    /// While true, collected items still count toward an unfinished collect task.
    /// </summary>
    public bool isStartCollection = false;

    private int _playerrevivecount = 0;
    private float _playerAddGold = 0;
    /// <summary>
    /// Seconds of endless play, seeded from the saved progress of a play-time daily task and
    /// compared with taskTimeMax in Update.
    /// </summary>
    private float logGamingTime = 0;
    private bool isStartLogTime = false;
    private bool isdailyLogTime = false;
    private bool ishuodongLogTime = false;
    private float loghuodongMaxTime = 0;
    private GameTaskData _currentDailyTaskData;
    /// <summary>
    /// Need of the play-time daily task, in seconds.
    /// </summary>
    private float taskTimeMax = 0;
    private bool IsStartLogInteragral = false;
    /// <summary>
    /// Score need of the daily score task checked by frushIntegralCount.
    /// </summary>
    private float taskInteragralMax = 0;

    public bool isGetBox = false;

    public bool IsPlayQiQiuEffect = false;

    /// <summary>
    /// Next position in passLevelList for createSmallLevel calls that keep the default "scene" id.
    /// </summary>
    private int logLevelIndex = 0;
    /// <summary>
    /// Set when the pass marker is hit and handed to the over screen.
    /// </summary>
    private bool IsPassLevel = false;

    /// <summary>
    /// Water type of the current boat model, from the boat table; createRoleCoinFunc overwrites it
    /// with the helper boat's value.
    /// </summary>
    public int mortorWaterType = 1;
    public bool isStartFish = false;

    /// <summary>
    /// Fish reward of a level-mode stage, -1 when there is none. Awake keeps the last id of the
    /// stage's fish list, and GoInNewOverUI turns it into 0 when that fish was not caught.
    /// </summary>
    private int levelFishId = -1;
    /// <summary>
    /// Z of the most recently positioned slot; LoadLevelMap passes it to each deserialized object's
    /// init.
    /// </summary>
    private float getnewpotionz = 0;

    public Dictionary<GamingFishItem, GamingFishItem> dic_fishPassLevel = new Dictionary<GamingFishItem, GamingFishItem>();

    private Transform modelParent;

    /// <summary>
    /// Five groups of three special chunk ids, game_1 to game_15, built in InitDefine; endless mode
    /// draws one at random from the group at newLevelIndex.
    /// </summary>
    private List<List<string>> _newLevelList = new List<List<string>>();

    /// <summary>
    /// Rival match data, loaded only in endless mode; null turns off the rival win check and the
    /// rival score ticks.
    /// </summary>
    public MatchData levelPlayerData = null;
    public DanData levelOtherPlayerDanData = null;

    public bool isGetLevelFish;
    private GameObject button_Energy;
    /// <summary>
    /// Energy button timers: the button hides one second after it opens, and the boost ladder
    /// resets three seconds after the last press.
    /// </summary>
    private bool IsOpenEnenrgy = false;
    private float OpenEnergyTime = 0;
    private bool IsOpenLogEnergy = false;
    private float logEnergyTime = 0;
    private GameObject buttonTalvenorPack;
    private GamingBuyTalvenorPack ui_BuyTalvenorPack;
    private GamingGetModelMannger ui_GetModel;
    private GameObject buttonWinExit;

    /// <summary>
    /// point_num of the last drawn mission.
    /// </summary>
    private float logbeforeSpeed = 1f;

    /// <summary>
    /// Missions of the current phase still available to draw; getLevelName refills it when the
    /// phase changes or it runs dry.
    /// </summary>
    private List<Game_Mission> logLevelIdList = new List<Game_Mission>();
    /// <summary>
    /// Level speed per step: every third mission counted in endless mode moves one step, and steps
    /// past the end stay on the last value.
    /// </summary>
    private float[] getAddSpeedList = new float[] { 1, 1.2f, 1.6f, 1.6f, 1.6f, 1.8f, 2, 2, 2, 2.2f, 2.4f, 2.6f, 2.6f, 2.6f, 2.6f, 2.6f, 2.6f, 2.7f, 2.8f, 2.9f, 3, 3, 3, 3.1f, 3.1f };

    /// <summary>
    /// Rival gain per half-second tick is computed from this base in setEnemySpeed, together with
    /// the level speed and the two pickup factors below.
    /// </summary>
    private float _enemySpeed = 2f;
    private float getEnemySpeed = 1f;
    /// <summary>
    /// Factor and flat bonus applied to the rival gain; onSetEnemryScoreNum sets both and
    /// recomputes the gain.
    /// </summary>
    private float enenryToolsNum = 1f;
    private float enenryToolsNum1 = 0f;
    private GameObject buttonRoleSkill;
    private UISprite spRoleSkillTime;
    private UISprite spRoleSkill;
    private UIPlayTween tweenPlayFunc;
    private UISprite spBackground;
    /// <summary>
    /// True while the role-skill button cools down; Update fills its ring and enables it again when
    /// full.
    /// </summary>
    private bool IsStartSkillTime = false;

    //关卡对象池model;
    private Dictionary<string, List<GameObject>> dic_SmallLevelRes = new Dictionary<string, List<GameObject>>();

    //模型缓存池;
    private Dictionary<string, List<GameObject>> dic_levelNewRes = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// 是否开启新手引导；
    /// </summary>;
    private bool IsOpenLevelTeach = false;
    /// <summary>
    /// Lesson chosen in Awake from the stage id, and the step reached inside that lesson.
    /// </summary>
    private LevelTeachType getLevelTeachType = LevelTeachType.TeacheLevel1;
    private int getLevelTeachIndex = 0;

    /// <summary>
    /// Marks a trial role for this run; detimeInitRoleSkill shows a banner for it.
    /// </summary>
    public RoleTryPlayType roleTryPlayType = RoleTryPlayType.None;
    //播放精芒声音状态了
    public bool isJingYuSound;
    /// <summary>
    /// Handle of the last sound started for isJingYuSound, so a request while it still plays starts
    /// no second copy.
    /// </summary>
    private AudioSource jingYuSound;

    /// <summary>
    /// Every GamingLogLevel tag that LoadLevelMap adds to a freshly instantiated object.
    /// </summary>
    private List<GamingLogLevel> _gameToolsList = new List<GamingLogLevel>();

    //副本多余对象回收机制’
    private bool IsdeteleFish = true;

    //特效创建管理器
    private Dictionary<string, List<GameObject>> effectWorldList = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Base step for score announcements; ShowInteralValue multiplies it by the score multiplier.
    /// </summary>
    private int _ShowInteralValue = 500;

    /// <summary>
    /// Base step for coin announcements, scaled the same way by ShowGoldlValue.
    /// </summary>
    private int _ShowGoldlValue = 500;//冒泡值

    /// <summary>
    /// Seconds since the role-skill cooldown began.
    /// </summary>
    private float getSkillTime = 0;
    /// <summary>
    /// Threshold indexes already sent for score and coins, so each multiple of the step is sent
    /// once per run.
    /// </summary>
    private List<int> logPlayerInteralIndex = new List<int>();
    private List<int> logPlayerGoldIndex = new List<int>();
    /// <summary>
    /// Banner queue; Update shows its head only while IsStartAchievement is false.
    /// </summary>
    private List<AchieveMentData> logAchievementList = new List<AchieveMentData>();

    private int ScoreValue = 1000;

    /// <summary>
    /// Special chunks placed since the last tunnel; each one removes 109 units from the distance
    /// used for mission lookup, so lookup skips the length those chunks add.
    /// </summary>
    private int fishCount = 0;

    /// <summary>
    /// Tunnels inserted by createSmallLevel; it inserts no more than two.
    /// </summary>
    private int SuidaoCount = 0;

    /// <summary>
    /// Which of the two tunnel objects the current transition uses; LoadNewScene sets it from the
    /// tunnel name.
    /// </summary>
    private bool IsfristSuidao = true;

    private float t_AddQiaoSpeed = 0.4f;
    /// <summary>
    /// Speed added by successive energy presses, indexed by addSpeedType 0 to 2.
    /// </summary>
    private float[] t_AddQiaoSpeedList = new float[] { 0.8f, 0.4f, 0.2f };
    private float t_AddMaxQiaoSpeed = 1.2f;
    private float t_ButtonShowTime = 1f;

    private float t_LogAddSpeedTime = 2f;
    private float t_PlayerAddSpeedTime = 3f;
    private float t_EnergyAddSpeed = 1f;

    /// <summary>
    /// Skill the role table grants for the skill button, -1 when none; the cooldown below is in
    /// seconds.
    /// </summary>
    private int roleSkillType = -1;
    private float roleSkillCD = 60;

    private bool IsCreateFishLevel = false;
    private bool IsCreateFishLevel1 = false;
    private GameObject fishLevel;
    private Game_Fish _newfishdata;
    private int fishSceneId = 0;
    private Game_Fish newfishleveldata;
    public int passlevelFishIndex = 0;
    /// <summary>
    /// Backdrop loads in the current scene; once two have loaded, createSmallLevel reuses the
    /// cached backdrop objects instead of loading.
    /// </summary>
    private int sceneCount = 0;
    /// <summary>
    /// Group of _newLevelList used for the next special chunk, cycling 0 to 4.
    /// </summary>
    private int newLevelIndex = 0;
    /// <summary>
    /// Phase key used last; getLevelName falls back to it when the distance lies outside every
    /// phase of the current scene.
    /// </summary>
    private int logphaseId = 0;
    /// <summary>
    /// Distance at the previous SetPlayerDistance call while inside a tunnel; the difference counts
    /// SuidaoDistance down.
    /// </summary>
    private float LogSuiDaoIninDistance = 0;
    private Coroutine _playMotorCoroutine;
    /// <summary>
    /// Guards the tunnel-exit fade so it starts once per tunnel.
    /// </summary>
    private bool m_isGoin = false;
    private GameObject safeObj;
    /// <summary>
    /// Timer that ends the shield; a hit that breaks the shield stops it and starts a zero-delay
    /// one.
    /// </summary>
    private Coroutine _safeCoroutine;
    private int levelIndex = 0;
    private int sceneIndex = 0;
    private int levelNewIndex = 0;
    /// <summary>
    /// Distance at the last collision, and the collision-free time sent to the task data.
    /// </summary>
    private float logbeforcollsion = 0;
    private float logMaxNocollsionTime = 0;
    public NewTeachData getNewTeachData;
    /// <summary>
    /// Jump and side-hit streaks for resetScreenEffect; 2 and 1 seconds without a new event end a
    /// streak.
    /// </summary>
    private bool IsStartLogJump = false;
    private float logJumpTime = 0;
    private int logJumpCount = 0;
    private bool IsStartLogCollider = false;
    private float logColliderTime = 0;
    private int logColliderCount = 0;
    public bool IsStartAchievement = false;
    public bool IsGoInSuiDao = false;
    /// <summary>
    /// Units still to travel inside a tunnel; LoadNewScene sets it to 40.
    /// </summary>
    private float SuidaoDistance = 0;
    /// <summary>
    /// While set, collected coins do not fill the energy bar.
    /// </summary>
    private bool IsEnergyRock = false;
    /// <summary>
    /// Energy boost timer; while it runs, the rocket timer leaves IsRocket set when it ends.
    /// </summary>
    private Coroutine t_startaddspeed;
    /// <summary>
    /// Energy ladder state: addSpeedType picks the next increment (0 to 2), addspeedIndex counts
    /// increments applied (at most 3), and logbeforAddSpeedType remembers which boost effect to
    /// close.
    /// </summary>
    private int addSpeedType = 0;
    private int addspeedIndex = 0;
    private int logbeforAddSpeedType = 0;

    public static GamingMannger Instance
    {
        get
        {
            return instance;
        }
    }

    public float logPlayerIntegralCount
    {
        get
        {
            return _logPlayerIntegralCount;
        }
        set
        {
            _logPlayerIntegralCount = value;
        }
    }

    //获取模型对象需求;
    public GameObject playerRole
    {
        get
        {
            return _playerrole;
        }
        set
        {
            _playerrole = value;
        }
    }

    /// <summary>
    /// Setting the multiplier through this property also refreshes its display; the double-score
    /// code writes the field directly and refreshes later in detimeflushEffect.
    /// </summary>
    public int GetLogGamingNum
    {
        get
        {
            return _loggamingNum;
        }
        set
        {
            _loggamingNum = value;
            frushTimeFunc(_loggamingNum, IntegralTime);
        }
    }

    public int GetSceneId
    {
        get
        {
            return _getsceneId;
        }
        set
        {
            _getsceneId = value;
        }
    }

    public int GetReviveCount
    {
        get
        {
            return _reviveCount;
        }
        set
        {
            _reviveCount = value;
        }
    }

    public int getCollectionId
    {
        get
        {
            return _logCollectionId;
        }
        set
        {
            _logCollectionId = value;
        }
    }

    public int playReviveCount
    {
        get
        {
            return _playerrevivecount;
        }
        set
        {
            _playerrevivecount = value;
        }
    }

    public float playAddGoldNum
    {
        get
        {
            return _playerAddGold;
        }
        set
        {
            _playerAddGold = value;
        }
    }

    /// <summary>
    /// Runs before Start: chooses role, boat and multiplier by mode, binds the scene, reads the
    /// stage tables and queues every chunk and backdrop load.
    /// </summary>
    void Awake()
    {
        // Set first so any object woken by the calls below can already reach this instance.
        instance = this;

        gameModelType = Global.Instance.currentGameModelType;
        if (gameModelType == GameModelType.GameModelType_Adventure)
        {
            // Adventure mode uses this fixed role and boat pair rather than the player's
            // selection.
            roleNameId = 704002;
            boatNameId = 803001;
        }
        else if (gameModelType == GameModelType.GameModelType_Level)
        {
            roleNameId = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
            boatNameId = Singleton<PlayerInfoSystem>.GetInstance().UsingMotor;
        }
        else if (gameModelType == GameModelType.GameModelType_EndLess)
        {
            roleNameId = Singleton<PlayerInfoSystem>.GetInstance().UsingRole;
            boatNameId = Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor();
            // GetUsingRole can differ from UsingRole; when it does, the returned role is played
            // this run, and two specific ids mark a trial play that detimeInitRoleSkill announces.
            int usingRoel = Singleton<PlayerInfoSystem>.GetInstance().GetUsingRole();
            if (usingRoel != roleNameId)
            {
                if (usingRoel == 701003)
                {
                    roleTryPlayType = RoleTryPlayType.TeGongTalvenor;
                }
                else if (usingRoel == 702003)
                {
                    roleTryPlayType = RoleTryPlayType.ShanGuangAnJiLa;
                }
                roleNameId = usingRoel;
            }
            levelPlayerData = Singleton<MatchSystem>.GetInstance().GetSaveMatchData();
        }

        // Adventure mode starts at multiplier 1 and sets the current scene to 4; the other modes
        // start from the saved multiplier.
        if (gameModelType == GameModelType.GameModelType_Adventure)
        {
            _loggamingNum = 1;
            Global.Instance.CurrentSceneId = 4;
        }
        else
        {
            _loggamingNum = SystemTools.GetScore();
        }
        // Needs roleNameId and boatNameId from above, since it builds the role and boat models and
        // sets up the skill button.
        InitDefine();
        if (PlayerPrefs.HasKey((GamePrefs.playerTeachData)))
        {
            IsTeachData = Tools.JsonToObject<GamingIsTeach>(GamePrefs.getPrefString(GamePrefs.playerTeachData));
        }
        if (gameModelType == GameModelType.GameModelType_Adventure)
        {
            string adId = Global.Instance.currentAdventureId;
            UMengMannger.Instance.playerStartLevel(adId);
            // The stage's comma-separated chunk list becomes passLevelList with level_passlevel
            // appended as the closing chunk, and the stage's table speed becomes the starting
            // level speed.
            if (ReadXml.Instance.m_passLevel.ContainsKey(adId))
            {
                string _passid = ReadXml.Instance.m_passLevel[adId].level_des;
                GetSceneId = ReadXml.Instance.m_passLevel[adId].level_scene;
                float speed = ReadXml.Instance.m_passLevel[adId].level_speed;
                Global.Instance.AddSpeed.levelSpeed = speed;
                string[] ids = _passid.Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    passLevelList.Add(ids[i]);
                }
                passLevelList.Add("level_passlevel");
            }
            // Looks up the stage's challenge task group; the item of the last task with condition
            // 9 becomes the collection id. A stage missing from the table leaves the list empty
            // and the id unchanged.
            int teachId = 0;
            string taskId = Global.Instance.currentAdventureId;
            List<challengetask> crtaList = new List<challengetask>();
            if (ReadXml.Instance.m_passLevel.ContainsKey(taskId))
            {
                teachId = ReadXml.Instance.m_passLevel[taskId].challengetask_groupid;
                crtaList = ReadXml.Instance.m_challengetask1[teachId];
            }
            for (int i = 0; i < crtaList.Count; i++)
            {
                challengetask newtask = crtaList[i];
                if (newtask.task_condition == 9)
                {
                    getCollectionId = newtask.task_itemid;
                }
            }
        }
        else if (gameModelType == GameModelType.GameModelType_Level)
        {
            string teachLevelId = Global.Instance.currentAdventureId;
            UMengMannger.Instance.playerStartLevel(teachLevelId);
            if (ReadXml.Instance.m_gameswimminglevel.ContainsKey(teachLevelId))
            {

                Game_SwimmingLevel levelData = ReadXml.Instance.m_gameswimminglevel[teachLevelId];
                // Characters 3 to 5 of the stage id are parsed as the lesson number, so "002"
                // there gives 2. Teaching opens only for lessons below 9, other than 3 and 6, when
                // the stage is flagged and task mode is off.
                int teachNum = int.Parse(teachLevelId.Substring(3, 3));
                if (teachNum < 9 && levelData.islevelteach == 1 && teachNum != 3 && teachNum != 6 && !Global.Instance.getIsLevelTaskModel)
                {
                    IsOpenLevelTeach = true;
                    getLevelTeachType = (LevelTeachType)teachNum;
                    getNewTeachData = new NewTeachData();
                }
                string _passid = levelData.level_des;
                string fishid = levelData.fishlist;
                GetSceneId = levelData.level_scene;
                string[] ids = _passid.Split(',');
                string[] fishids = fishid.Split(',');

                float speed = ReadXml.Instance.m_gameswimminglevel[teachLevelId].level_speed;
                Global.Instance.AddSpeed.levelSpeed = speed;

                for (int i = 0; i < ids.Length; i++)
                {
                    passLevelList.Add(ids[i]);
                }
                // Each entry overwrites levelFishId, so the last fish in the list is the one kept.
                for (int j = 0; j < fishids.Length; j++)
                {
                    levelFishId = int.Parse(fishids[j]);
                }
                passLevelList.Add("level_levelpasslevel");
            }
            // Level mode has no task button.
            buttonTask.SetActive(false);
        }
        else
        {
            //对手玩家头像
            if (levelPlayerData != null)
            {
                gameTaskUIData.onSetOherPlayerHead(levelPlayerData.m_otherUseRole);
            }
            // Endless mode clears the saved endless score, starts in scene 1 and scans the daily
            // tasks.
            Global.Instance.getEndlessOverScore = 0;

            GetSceneId = 1;
            isStartCollection = false;
            _currentDailyTaskData = Tools.getTaskData();

            // Finished tasks are skipped. Condition 9 sets the collection id and turns collecting
            // on while progress is below the need; condition 1 starts the play-time count from
            // saved progress; condition 4 arms the score target check in frushIntegralCount.
            for (int i = 0; i < _currentDailyTaskData.taskList.Count; i++)
            {
                GameTaskItemData newtask = _currentDailyTaskData.taskList[i];
                if (newtask.IsGoOver)
                {
                    continue;
                }
                if (ReadXml.Instance.m_dailytask.ContainsKey(newtask.taskId))
                {
                    dailytask td = ReadXml.Instance.m_dailytask[newtask.taskId];
                    //收集物品
                    if (td.task_condition == 9)
                    {
                        getCollectionId = td.task_parameter;
                        if (newtask.usinglongTime < td.task_need)
                        {
                            isStartCollection = true;
                        }
                    }
                    //到达某个地点
                    else if (td.task_condition == 1)
                    {
                        isdailyLogTime = true;
                        isStartLogTime = true;
                        taskTimeMax = td.task_need;
                        logGamingTime = newtask.usinglongTime;
                    }
                    //获得大量积分需求
                    else if (td.task_condition == 4)
                    {
                        IsStartLogInteragral = true;
                        taskInteragralMax = td.task_need;
                    }
                }
            }
            // The teaching run replaces random chunks with tutorial_01 to tutorial_04 followed by
            // level_passlevelTeach.
            if (Global.Instance.getIsGoInTeachLevel)
            {
                getNewTeachData = new NewTeachData();
                string newlevelid = "tutorial_0";
                for (int i = 0; i < 4; i++)
                {
                    string jt_id = newlevelid + (i + 1).ToString();
                    passLevelList.Add(jt_id);
                }
                passLevelList.Add("level_passlevelTeach");
            }
        }

        Singleton<PlayerInfoSystem>.GetInstance().TopScore = Singleton<PlayerInfoSystem>.GetInstance().TopScore;
        Global.Instance.getTotalGameTaskData = new taskUseItemNumData();
        // With no daily play-time task, the event task timer takes over, using Global's flag and
        // its time limit.
        if (!isStartLogTime)
        {
            //判断是否开启活动任务;
            isStartLogTime = Global.Instance.IsTaskTime;
            ishuodongLogTime = true;
            loghuodongMaxTime = Global.Instance.getHuoDongTaskTime;
        }
        loadCount = 0;
        // Fixed-layout modes preload each listed chunk into the pool, then mount the first two
        // entries (item_02 when the list has one entry or none) and load both backdrops of the
        // scene.
        if (gameModelType == GameModelType.GameModelType_Level || gameModelType == GameModelType.GameModelType_Adventure)
        {
            for (int i = 0; i < passLevelList.Count; i++)
            {
                string newLevelId = passLevelList[i];
                StartCoroutine(LoadMapStart(newLevelId, true));
            }
            for (int i = 0; i < 2; i++)
            {
                string begin_id = "item_02";
                if (passLevelList.Count > 1)
                {
                    begin_id = passLevelList[i];
                }
                StartCoroutine(createSmallLevel(begin_id));
            }
            StartCoroutine(LoadMapStart("Scene_0" + GetSceneId.ToString() + "_1", true));
            StartCoroutine(LoadMapStart("Scene_0" + GetSceneId.ToString() + "_2", true));
        }
        else if (Global.Instance.getIsGoInTeachLevel)
        {
            // The teaching run does the same in scene 2.
            GetSceneId = 2;
            for (int i = 0; i < passLevelList.Count; i++)
            {
                string newLevelId = passLevelList[i];
                StartCoroutine(LoadMapStart(newLevelId, true));
            }
            for (int i = 0; i < 2; i++)
            {
                string begin_id = "item_02";
                if (passLevelList.Count > 1)
                {
                    begin_id = passLevelList[i];
                }
                StartCoroutine(createSmallLevel(begin_id));
            }
            StartCoroutine(LoadMapStart("Scene_0" + GetSceneId.ToString() + "_1", true));
            StartCoroutine(LoadMapStart("Scene_0" + GetSceneId.ToString() + "_2", true));
        }
        else
        {
            // Plain endless mode picks its chunks at random, so its first load goes through
            // ChangeNewScene.
            LoadNewScene(true, string.Empty);
        }
    }

    /// <summary>
    /// Coroutine entry that holds the game paused while loading: it waits for the scene's _2
    /// backdrop, runs InitData, waits for two mounted chunks, then starts scene audio, the second
    /// loading stage, the countdown, the rival gain and the trial-role banner.
    /// </summary>
    IEnumerator Start()
    {
        Global.Instance.IsGamePause = true;
        // Waiting on the backdrop rather than on the chunks lets InitData run while chunks are
        // still loading.
        yield return new WaitUntil(() => { return levelIdRes.ContainsKey("Scene_0" + GetSceneId.ToString() + "_2"); });
        InitData();
        yield return new WaitUntil(() => { return smallLevelParent.childCount >= 2; });
        AudioManager.Instance.PlayeFightSceneSound(Global.Instance.CurrentSceneId);
        AudioManager.Instance.BGPichFunc();
        loadingUI.GetComponent<GamingLoading>().secondLoading();
        GameStartInitAction();
        setEnemySpeed();
        StartCoroutine(detimeInitRoleSkill());
    }

    void Update()
    {
        //初始化对手分数;
        if (gameModelType == GameModelType.GameModelType_EndLess && !IsStopOtherPlayerScore)
        {
            // The rival ticks even while paused. Example: at 50 frames per second the counter
            // first exceeds 0.5 after 26 frames, so the rival gains getEnemySpeed about every 26
            // frames.
            if (logenemyAddScoreTime > 0.5f)
            {
                UpdateEnemyScore();
                logenemyAddScoreTime = 0;
            }
            logenemyAddScoreTime += Time.deltaTime;
        }
        if (Global.Instance.IsGamePause)
        {
            return;
        }
        //初始化技能;
        if (IsStartSkillTime)
        {
            // Example: with roleSkillCD 60, after 30 seconds the ring is half full; at 60 it locks
            // at 1, plays the ready tween and enables the button.
            getSkillTime += Time.deltaTime;
            float fillnum = getSkillTime / roleSkillCD;
            if (fillnum >= 1)
            {
                fillnum = 1;
                IsStartSkillTime = false;
                tweenPlayFunc.Play(true);
                onSetButtonSprite(true);
            }
            spRoleSkillTime.fillAmount = fillnum;
        }
        if (IsUseProp)
        {
            // Each entry loses this frame's time; one that runs out is removed inside
            // showUsePropFunc, and IsUseProp clears once the list is empty.
            for (int i = 0; i < usePropItemList.Count; i++)
            {
                GamingPropUseMannger _userData = usePropItemList[i];
                showUsePropFunc(usePropItemList[i]);
            }
            if (usePropItemList.Count <= 0)
            {
                IsUseProp = false;
            }
        }
        if (Global.Instance.IsGamePause) { return; }

        if (isStartLogTime)
        {
            if (_currentDailyTaskData != null && gameModelType == GameModelType.GameModelType_EndLess)
            {
                // The play-time task fires once when play time reaches its need, reporting the
                // time as both progress and need; the event timer only switches its own flag off,
                // and counting stops when both flags are off.
                logGamingTime += Time.deltaTime;
                if (logGamingTime >= taskTimeMax && isdailyLogTime)
                {
                    isdailyLogTime = false;
                    string _taskShow = "-1";
                    int _taskId = -1;
                    for (int i = 0; i < _currentDailyTaskData.taskList.Count; i++)
                    {
                        GameTaskItemData newtask = _currentDailyTaskData.taskList[i];

                        if (ReadXml.Instance.m_dailytask.ContainsKey(newtask.taskId))
                        {
                            dailytask td = ReadXml.Instance.m_dailytask[newtask.taskId];
                            if (td.task_condition == 1)
                            {
                                _taskShow = td.task_show;
                                _taskId = td.dailytask_id;
                                break;
                            }
                        }
                    }
                    onSetTaskFunc(logGamingTime, logGamingTime, _taskShow, _taskId);
                }
                else if (logGamingTime >= loghuodongMaxTime && ishuodongLogTime)
                {
                    ishuodongLogTime = false;
                }
                if (!isdailyLogTime && !ishuodongLogTime)
                {
                    isStartLogTime = false;
                }
            }
        }

        // Streaks end after 2 seconds without a jump or 1 second without a side hit;
        // resetScreenEffect sets these clocks back to 0 on each event.
        if (IsStartLogJump)
        {
            if (logJumpTime >= 2f)
            {
                IsStartLogJump = false;
                logJumpTime = 0;
            }
            logJumpTime += Time.deltaTime;
        }

        if (IsStartLogCollider)
        {
            if (logColliderTime >= 1f)
            {
                IsStartLogCollider = false;
                logColliderTime = 0;
            }
            logColliderTime += Time.deltaTime;
        }

        // Banners come from the queue head one at a time while IsStartAchievement is false.
        if (!IsStartAchievement)
        {
            if (logAchievementList.Count > 0)
            {
                IsStartAchievement = true;
                AchieveMentData newData = logAchievementList[0];
                OnStartAchieventFunc(newData.t_type, newData.t_count);
                logAchievementList.RemoveAt(0);
            }
        }

        //播放精芒声音特效
        if (isJingYuSound)
        {
            // A request restarts the sound only when no handle exists or the last copy has
            // finished; the flag is consumed either way.
            if (jingYuSound == null || !jingYuSound.isPlaying)
            {
                jingYuSound = AudioManager.Instance.Play(AudioType.jingyushezou);
            }
            isJingYuSound = false;
        }
        // The energy button hides one second after onOpenEnergyFunc shows it if it was not
        // pressed.
        if (IsOpenEnenrgy)
        {
            OpenEnergyTime += Time.deltaTime;
            if (OpenEnergyTime >= 1f)
            {
                IsOpenEnenrgy = false;
                button_Energy.SetActive(false);
            }
        }
        // Three seconds after the last energy press the ladder returns to factor 1 and the first
        // increment.
        if (IsOpenLogEnergy)
        {
            logEnergyTime += Time.deltaTime;
            if (logEnergyTime >= 3f)
            {
                IsOpenLogEnergy = false;
                logEnergyTime = 0f;
                t_EnergyAddSpeed = 1f;
                addSpeedType = (int)PlayerAddSpeedType.PlayerAddSpeed_1;
                addspeedIndex = 0;

            }
        }
    }

    /// <summary>
    /// Shows a short tip in the countdown label with its tween and hides the label one second
    /// later.
    /// </summary>
    public void setFishTiShi(string _value, bool IsEffect = true)
    {
        laDaoJiShi.text = _value;
        laDaoJiShi.gameObject.SetActive(true);
        tweenDaojishi.Play(true);
        StartCoroutine(detimeHideTishi());
    }

    private IEnumerator detimeHideTishi()
    {
        yield return new WaitForSeconds(1f);
        laDaoJiShi.gameObject.SetActive(false);
    }
    /// <summary>
    /// Binds every HUD node and scene object by fixed names, wires the button handlers, builds the
    /// two fly icons, the role and boat models and the special chunk groups. A renamed node makes
    /// Find return null and Awake stop with an exception.
    /// </summary>
    private void InitDefine()
    {
        Transform CanvasRoot = this.transform;
        // Most HUD widgets sit under Panel_UI, while the full-screen panels hang directly under
        // this object.
        Transform Panel_UI = this.transform.Find("Panel_UI");
        smallLevelParent = GameObject.Find("ModelScene").transform.Find("levelList");
        ObjPool = GameObject.Find("ModelScene").transform.Find("pool");
        modelParent = GameObject.Find("ModelScene").transform;
        laLevelDistance = CanvasRoot.Find("playerdistance").GetComponent<UILabel>();
        laGoldCount = CanvasRoot.Find("playergoldcount").GetComponent<UILabel>();

        laHightLevelDistance = Panel_UI.Find("scoreBg").Find("gold").Find("playerhightdistance").GetComponent<UILabel>();

        laIntegral = Panel_UI.Find("scoreBg").Find("integral").Find("playerdistance").GetComponent<UILabel>();
        IntegralNum = Panel_UI.Find("scoreBg").Find("integral").Find("numList").GetComponent<LabelMannger>();
        spIntegralNum = Panel_UI.Find("scoreBg").Find("integral").Find("Num").GetComponent<UISprite>();
        spRemainDrums = Panel_UI.Find("spoilCountbg").Find("spoliCount").GetComponent<UISprite>();
        laRemainDrums = Panel_UI.Find("spoilCountbg").Find("drumsCount").GetComponent<UILabel>();
        numList = Panel_UI.Find("scoreBg").Find("integral").Find("numList").GetComponent<UIGrid>();
        intergralTransform = Panel_UI.Find("scoreBg").Find("integral").Find("Num");
        IntegralTime = Panel_UI.Find("scoreBg").Find("integral").Find("Num").GetComponent<LabelMannger>();

        scoreTweenPlay = Panel_UI.Find("scoreBg").Find("integral").GetComponent<UIPlayTween>();

        effect_socre = Panel_UI.Find("scoreBg").Find("effect_zha").gameObject;
        effect_socre.SetActive(false);

        laDaoJiShi = Panel_UI.Find("daojishi").GetComponent<UILabel>();
        tweenDaojishi = Panel_UI.Find("daojishi").GetComponent<UIPlayTween>();
        laDaoJiShi.gameObject.SetActive(false);

        buttonPause = Panel_UI.Find("buttonpause").gameObject;
        buttonTask = Panel_UI.Find("Buttontask").gameObject;
        effcctworldparent = GameObject.Find("fishEffect").transform;
        propUseGrid = Panel_UI.Find("propUseGrid").GetComponent<UIGrid>();

        HeiPingUI = CanvasRoot.Find("UICamera").Find("hei").gameObject;
        gameOverUI = CanvasRoot.Find("Panel_Over").gameObject;
        gameOverUI.SetActive(false);
        loadingUI = CanvasRoot.Find("Panel_Loading").gameObject;
        loadingUI.SetActive(true);
        fishUI = CanvasRoot.Find("Panel_Fish").gameObject;
        textUI = CanvasRoot.Find("Panel_text").gameObject;
        fishManngerData = fishUI.GetComponent<GamingFishMannger>();
        gamePauseUI = CanvasRoot.Find("Panel_Pause").gameObject;
        gamePauseUI.SetActive(false);
        DaojishiUI = CanvasRoot.Find("Panel_Daojishi").gameObject;
        fishScessfulUI = CanvasRoot.Find("Panel_FishOver").gameObject;
        fishScessfulUI.SetActive(false);
        FishEffectUI = CanvasRoot.Find("Panel_FishEffect").gameObject;
        fishUI.SetActive(false);
        reviveUI = CanvasRoot.Find("Panel_Revive").gameObject;
        reviveUI.SetActive(false);

        teachUI = CanvasRoot.Find("Panel_TeachUI").gameObject;
        teachUI.SetActive(false);
        PayUI = CanvasRoot.Find("Panel_PayUI").GetComponent<GamingPayUi>();
        PayUI.gameObject.SetActive(false);
        textTishiUI = CanvasRoot.Find("Panel_TextTiShi").GetComponent<GamingTextTiShi>();
        textTishiUI.gameObject.SetActive(false);

        UIEventListener.Get(buttonPause).onClick = BtGamePuseCB;
        UIEventListener.Get(buttonTask).onClick = BtGameTaskCB;

        // The strip starts at the origin, so slot n sits at z = n * 109.
        smallLevelParent.localPosition = Vector3.zero;

        speedLineEffect = GameObject.Find("speedline");
        speedLineEffect.SetActive(false);
        // playerRole and playerControl must be bound here before createRoleBoatFunc and any
        // collision callback read them.
        playerRole = GameObject.Find("ModelScene").transform.Find("role").Find("hero").gameObject;
        playerControl = playerRole.GetComponent<GameControl>();
        WaterParent = GameObject.Find("Water").transform;
        //获取隧道父对象管理器;
        suidaoParent = GameObject.Find("suidaoobj").transform;
        firstsuidao = suidaoParent.Find("suidao1");
        secondsuidao = suidaoParent.Find("suidao2");
        LanghuaLeft = GameObject.Find("langhuaLeft");
        //创建两个道具UI
        Transform newparent = this.transform.Find("PropModel");
        propDoubleIntModel1 = Instantiate(Resources.Load("modelPref/Prop/prop_3_UI"), newparent) as GameObject;
        propDoubleIntModel2 = Instantiate(Resources.Load("modelPref/Prop/prop_5_UI"), newparent) as GameObject;
        propDoubleIntModel1.SetActive(false);
        propDoubleIntModel2.SetActive(false);
        // Role and boat models are instantiated under these two nodes of the hero rig.
        Transform roleParent = playerRole.transform.Find("hero1").Find("role");
        Transform boatParent = playerRole.transform.Find("hero1").Find("motorboat");
        gameTaskUIData = CanvasRoot.Find("Panel_TaskTishi").GetComponent<GameTaskTishi>();
        gameAchievementUI = CanvasRoot.Find("Panel_AchievementEffect").GetComponent<GamingAchievementMannger>();
        gameenergyMannger = Panel_UI.Find("energy").GetComponent<GameEnergy>();

        button_Energy = Panel_UI.Find("Buttonenergy").gameObject;
        UIEventListener.Get(button_Energy).onClick = BtEnergyCB;
        button_Energy.SetActive(false);

        //礼包按钮;
        buttonTalvenorPack = Panel_UI.Find("buttonList").Find("ButtontPack").gameObject;
        buttonTalvenorPack.SetActive(false);
        UIEventListener.Get(buttonTalvenorPack).onClick = onClickTalvenorPack;

        ui_BuyTalvenorPack = CanvasRoot.Find("Panel_TalvenorPack").GetComponent<GamingBuyTalvenorPack>();
        ui_GetModel = CanvasRoot.Find("Panel_getModel").GetComponent<GamingGetModelMannger>();

        //(胜利)退出按钮
        buttonWinExit = Panel_UI.Find("buttonList").Find("ButtontWin").gameObject;
        buttonWinExit.SetActive(false);
        UIEventListener.Get(buttonWinExit).onClick = onClickWinExit;

        //技能按钮引索;
        buttonRoleSkill = Panel_UI.Find("buttonList").Find("Buttontfunc").gameObject;
        // The skill button and its sprites are bound before createRoleBoatFunc because
        // onInitRoleSkill writes to them.
        UIEventListener.Get(buttonRoleSkill).onClick = onClickRoleSkill;
        spRoleSkillTime = Panel_UI.Find("buttonList").Find("Buttontfunc").Find("sptime").GetComponent<UISprite>();
        tweenPlayFunc = Panel_UI.Find("buttonList").Find("Buttontfunc").Find("rock").GetComponent<UIPlayTween>();
        spRoleSkill = Panel_UI.Find("buttonList").Find("Buttontfunc").Find("rock").GetComponent<UISprite>();
        spBackground = Panel_UI.Find("buttonList").Find("Buttontfunc").Find("Background").GetComponent<UISprite>();
        createRoleBoatFunc(roleParent, boatParent);

        // Builds five groups of three: game_1 to game_3 fill the first group, which is pushed when
        // i reaches 3, and so on until i = 15 pushes game_13 to game_15 and adds no id of its own.
        List<string> tempNewList = new List<string>();
        for (int i = 0; i <= 15; i++)
        {
            if (i != 0 && i % 3 == 0)
            {
                _newLevelList.Add(tempNewList);
                tempNewList = new List<string>();
            }
            if (i < 15)
            {
                string newId = "game_";
                newId += (i + 1).ToString();
                tempNewList.Add(newId);
            }
        }

    }

    /// <summary>
    /// Called from Start once the backdrop has loaded: takes the high-score baseline, zeroes
    /// distance and coin displays, reads fuel use, sets hit points and points both cameras at the
    /// player.
    /// </summary>
    private void InitData()
    {
        logHightInteral = Singleton<PlayerInfoSystem>.GetInstance().TopScore;
        // Distance 0 only sets the baseline, since frushIntegralCount ignores deltas that are not
        // positive.
        SetPlayerDistance(0);
        // Adds no coins but draws the coin label with 0.
        frushGoldCount(0);
        IntegralNum.ResetData();
        gasolineConsume = ReadXml.Instance.m_GameConstant[7].parameter;
        SetRoleInitHp();
        //设置相机的焦点对象;
        Camera.main.GetComponent<CameraSmoothFollow>().target = playerRole.transform;
        newCameraMain.transform.position = Camera.main.transform.position;
        newCameraMain.GetComponent<CameraSmoothFollow>().target = playerRole.transform;
        frushTimeFunc(GetLogGamingNum, IntegralTime);
    }


    //固定每一行的关卡;
    public void createSmallLevel1()
    {
        // Places one chunk per call inside a fixed Scene_02 backdrop: the oldest slot goes to the
        // pool once two exist, and the next mission is drawn and removed from the phase list.
        if (smallLevelParent.childCount >= 2)
        {
            Transform oldLevel = smallLevelParent.GetChild(0);
            oldLevel.parent = ObjPool;
        }
        string scenesId = "Scene_02";
        string newlevelId = getLevelName(logPlayerDistance, true).level_name;
        GameObject levelObj = null;
        if (levelIdRes.ContainsKey(newlevelId))
        {
            levelObj = levelIdRes[newlevelId];
            levelObj.SetActive(true);
            levelObj.transform.parent = smallLevelParent;
            levelObj.name = newlevelId;
            SetSmallLevelPotion(createSmallCount, levelObj.transform, true);
            levelObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            createSmallCount++;
        }
        // Here the backdrop is parented under the chunk, the reverse of the nesting
        // createSmallLevel builds.
        if (levelIdRes.ContainsKey(scenesId) && levelObj)
        {
            GameObject newSceneObj1 = levelIdRes[scenesId];
            newSceneObj1.SetActive(true);
            newSceneObj1.transform.parent = levelObj.transform;
            newSceneObj1.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Coroutine that picks the next chunk id, loads it and mounts it at the next slot with a
    /// backdrop. Fixed modes and the teaching run read passLevelList or the given id; plain endless
    /// draws from the mission tables with tunnels and special chunks mixed in. It yields until the
    /// loaded objects appear in levelIdRes.
    /// </summary>
    public IEnumerator createSmallLevel(string _id = "scene")
    {
        string levelId = string.Empty;

        // Backdrops alternate: AllCountLevel 0 picks _2, 1 picks _1, 2 picks _2 again, so
        // neighbouring slots use different backdrops.
        string sceneId = "Scene_0" + GetSceneId.ToString() + "_1";
        if (AllCountLevel % 2 == 0)
        {
            sceneId = "Scene_0" + GetSceneId.ToString() + "_2";
        }
        AllCountLevel++;

        if (gameModelType == GameModelType.GameModelType_EndLess)
        {
            if (Global.Instance.getIsGoInTeachLevel)
            {
                if (_id == "scene")
                {
                    if (logLevelIndex < passLevelList.Count)
                    {
                        levelId = passLevelList[logLevelIndex];
                    }
                }
                else
                {
                    levelId = _id;
                }
                logLevelIndex += 1;
            }
            else
            {
                // The lookup distance leaves out 109 units per special chunk already placed. The
                // first call only peeks, waiting until a mission exists; the second draws one and
                // advances the counters.
                int logLevelLength = logPlayerDistance - 109 * fishCount;
                yield return new WaitUntil(() => { return getLevelName(logLevelLength, false, false) != null; });
                var newMission = getLevelName(logLevelLength, false, true);
                levelId = newMission.level_name;
                levelCount1++;
                // Every 15th counted mission becomes a tunnel, at most twice: levelCount 15 gives
                // level_suidao01 and 30 gives level_suidao02. The extra increment moves levelCount
                // off the multiple so the next call does not insert another.
                if (levelCount % 15 == 0 && levelCount != 0 && SuidaoCount < 2)
                {
                    SuidaoCount++;
                    if (levelCount % 30 == 0)
                    {
                        levelId = "level_suidao02";
                    }
                    else
                    {
                        levelId = "level_suidao01";
                    }
                    levelCount++;
                }
                else if (levelCount2 % 6 == 0 && levelCount2 != 0)
                {
                    // Every sixth mission since the last tunnel becomes a special chunk: one of
                    // the three ids in group newLevelIndex, or game_2 when the index lies past the
                    // list.
                    fishCount++;
                    System.Random randomson = new System.Random();
                    int son = randomson.Next(0, 1599);
                    if ((float)son / 1599 <= 1)
                    {
                        if (newLevelIndex < _newLevelList.Count)
                        {
                            int newrandom = randomson.Next(0, 3);
                            string newId = _newLevelList[newLevelIndex][newrandom];
                            levelId = newId;
                        }
                        else
                        {
                            levelId = "game_2";
                        }
                    }
                    else
                    {
                        newMission = getLevelName(logLevelLength, true);
                        levelId = newMission.level_name;
                    }
                    newLevelIndex++;
                    // The group index wraps after 4, cycling through the five groups.
                    if (newLevelIndex > 4)
                    {
                        newLevelIndex = 0;
                    }
                }
                else
                {
                    newMission = getLevelName(logLevelLength, true);
                    levelId = newMission.level_name;
                }
            }
        }
        else
        {
            // Fixed modes: default calls read the next list entry; an index past the end leaves
            // the id empty.
            if (_id == "scene")
            {
                if (logLevelIndex < passLevelList.Count)
                {
                    levelId = passLevelList[logLevelIndex];
                }
            }
            else
            {
                levelId = _id;
            }
            logLevelIndex += 1;
        }
        // A non-preload load: pooled objects not in use are reused and attached under the new
        // chunk root.
        StartCoroutine(LoadMapStart(levelId));

        yield return new WaitUntil(() => { return levelIdRes.ContainsKey(levelId) && levelIdRes[levelId] != null; });
        GameObject newLevel = levelIdRes[levelId];
        // Only the first two backdrops of a scene are loaded. Later calls take the cached object
        // for sceneId, which by the alternation is the one that just left the strip, so the two
        // backdrops leapfrog each other.
        if (sceneCount < 2)
        {
            StartCoroutine(LoadMapStart(sceneId));
            yield return new WaitUntil(() => { return levelIdRes.ContainsKey(sceneId) && levelIdRes[sceneId] != null; });
            sceneCount++;
        }
        GameObject newScene = levelIdRes[sceneId];
        newLevel.SetActive(true);
        newScene.SetActive(true);
        if (newLevel == null)
        {
            yield return null;
        }
        // The backdrop becomes the slot object, named after the id argument; the chunk rides
        // inside it at local z 20.
        newScene.transform.parent = smallLevelParent;
        newScene.name = _id;
        SetSmallLevelPotion(createSmallCount, newScene.transform, true);
        newScene.transform.localRotation = Quaternion.Euler(Vector3.zero);
        newLevel.transform.parent = newScene.transform;
        newLevel.transform.localPosition = new Vector3(0, 0, 20);
        createSmallCount++;

    }


    /// <summary>
    /// Draws a mission for a distance in the current scene. The distance is shifted by 89 and the
    /// phase whose first mission matches GetSceneId and whose range holds it is used; with no match
    /// the last phase is kept. IsAdd removes the drawn mission from the phase list; IsAddCount
    /// advances the counters and, every third counted mission, the level speed.
    /// </summary>
    private Game_Mission getLevelName(int _distance, bool IsAdd = true, bool IsAddCount = false)
    {
        string levelName = string.Empty;
        Game_Mission _levelmission = null;

        int id = -1;
        bool IsboosFinder = true;
        // Example: distance 11 becomes 100, so a phase with point_min 0 and point_max 150 is
        // chosen.
        _distance += 89;
        foreach (var item in ReadXml.Instance.m_GameNewMission)
        {
            //满足场景要求;
            Game_Mission newdata = item.Value[0];
            if (newdata.scene_id == GetSceneId)
            {
                if (newdata.point_min <= _distance && _distance <= newdata.point_max)
                {
                    IsboosFinder = false;
                    id = item.Key;
                    // The candidate list is rebuilt from the table only when the phase changes or
                    // the list is empty, so draws within one phase avoid repeats until it runs
                    // out.
                    if (logphaseId != id || logLevelIdList.Count <= 0)
                    {
                        logLevelIdList = new List<Game_Mission>();
                        for (int i = 0; i < ReadXml.Instance.m_GameNewMission[id].Count; i++)
                        {
                            logLevelIdList.Add(ReadXml.Instance.m_GameNewMission[id][i]);
                        }
                    }
                }
            }
        }
        if (IsboosFinder)
        {
            id = logphaseId;
            if (logphaseId != id || logLevelIdList.Count <= 0)
            {
                logLevelIdList = new List<Game_Mission>();
                for (int i = 0; i < ReadXml.Instance.m_GameNewMission[id].Count; i++)
                {
                    logLevelIdList.Add(ReadXml.Instance.m_GameNewMission[id][i]);
                }
            }
        }
        if (id != -1)
        {
            logphaseId = id;
            System.Random va = new System.Random();
            int newindex = va.Next(0, logLevelIdList.Count - 1);
            _levelmission = logLevelIdList[newindex];
            levelName = _levelmission.level_name;
            // The drawn mission's point_num is kept in logbeforeSpeed.
            logbeforeSpeed = _levelmission.point_num;
            if (IsAdd)
            {
                logLevelIdList.RemoveAt(newindex);
            }
            if (IsAddCount)
            {
                // Nothing is counted inside a tunnel. Example: when levelCount1 is 6 and
                // levelCount is not 0, level speed becomes entry 2, which is 1.6, and music pitch
                // is raised since the step is 10 or less.
                if (!IsGoInSuiDao)
                {
                    if (levelCount != 0 && levelCount1 % 3 == 0)
                    {
                        setEnemySpeed();
                        OnStartAchieventFunc(ScreenShowEffectType.Show_AddSpeed, 0);
                        onSetAddSpeedLine(true, true);
                        if (levelCount1 / 3 < getAddSpeedList.Length)
                        {
                            Global.Instance.AddSpeed.levelSpeed = getAddSpeedList[levelCount1 / 3];
                        }
                        else
                        {
                            Global.Instance.AddSpeed.levelSpeed = getAddSpeedList[getAddSpeedList.Length - 1];
                        }
                        if (levelCount1 / 3 <= 10)
                        {
                            AudioManager.Instance.BGPichFunc(0.02f);
                        }
                    }
                    // levelCount spaces the tunnels and levelCount2 spaces the special chunks.
                    levelCount++;
                    levelCount2++;
                }
            }
        }
        logBeforeLevelName = levelName;
        return _levelmission;
    }

    IEnumerator detimecreateMap()
    {
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Sets a slot's local z to index * 109, plus 30 for slot 0 when IsScene is false, and records
    /// it in getnewpotionz. Example: index 2 gives 218.
    /// </summary>
    public void SetSmallLevelPotion(int index, Transform trans_level, bool IsScene)
    {
        int lopotionZ = 0;
        if (!IsScene)
        {
            if (index == 0)
            {
                lopotionZ = 30;
            }
        }
        getnewpotionz = index * 109f + lopotionZ;
        trans_level.localPosition = new Vector3(0, 0, index * 109f + lopotionZ);
    }

    /// <summary>
    /// AllCountLevel alternates backdrops and resets per scene; levelCount spaces tunnels;
    /// levelCount2 spaces special chunks and resets per scene; levelCount1 counts drawn missions
    /// for speed steps.
    /// </summary>
    private int AllCountLevel = 0;
    private int levelCount = 0;
    private int levelCount2 = 0;
    private int levelCount1 = 0;
    /// <summary>
    /// Receives the player's travelled distance. Inside a tunnel it only counts down the tunnel
    /// length; otherwise it updates the whole distance, teaching prompts, the rival win check and
    /// the score.
    /// </summary>
    public void SetPlayerDistance(float distence)
    {
        if (IsGoInSuiDao)
        {
            // Example: with SuidaoDistance 40, moving from 500 to 540 across calls brings it to 0
            // and starts the fade named after MeshGoOutScene, the method here that returns the
            // player to the open course.
            float _interal = distence - LogSuiDaoIninDistance;
            SuidaoDistance -= _interal;
            if (SuidaoDistance <= 0 && !m_isGoin)
            {
                m_isGoin = true;
                Global.Instance.FaderIn(this, "MeshGoOutScene");
            }
            LogSuiDaoIninDistance = distence;
        }
        else
        {
            // Rounded up, so 12.1 becomes 13.
            int intDictance = Mathf.CeilToInt(distence);
            logPlayerDistance = intDictance;
            if (Global.Instance.getIsGoInTeachLevel)
            {
                // The else-if chain fires at most one teaching step per call, in the order 250,
                // 285, 350; each flag makes its step happen once.
                if (intDictance >= 250 && !getNewTeachData.IsOverSecondStep)
                {
                    getNewTeachData.IsOverSecondStep = true;
                    onSetNewTeachFunc(NewTeachType.TeachStep6);
                }
                else if (intDictance >= 285 && !getNewTeachData.IsOverForthStep)
                {
                    getNewTeachData.IsOverForthStep = true;
                    onSetNewTeachFunc(NewTeachType.TeachStep8);
                }
                else if (intDictance >= 350 && !getNewTeachData.IsOverObstanceStep)
                {
                    getNewTeachData.IsOverObstanceStep = true;
                    onSetNewTeachFunc(NewTeachType.TeachStep14);
                }
            }
            else if (IsOpenLevelTeach)
            {
                levelTeachFunc(intDictance);
            }

            // The win banner and exit button appear once, when both the player's score and the
            // rival's running score have reached the rival's target.
            if (levelPlayerData != null && logPlayerIntegralCount >= levelPlayerData.m_otherScore && enemyScore >= levelPlayerData.m_otherScore && !IsFristHighScore)
            {
                IsFristHighScore = true;
                OnStartAchieventFunc(ScreenShowEffectType.Show_YouWin, 0);
                onOpenWinExitButton();
            }
            logLevelDisatnce = intDictance;
            frushIntegralCount(distence);
        }
    }
    //关卡对象碰撞
    public void setColliderData(TypeGamingProp type, GameObject proobj)
    {
        // Entry point for pickup collisions. Each pickup is logged for tasks first, collection
        // items under the collection id with condition 9 and other pickups under their type with
        // condition 3, then applied by type. proobj is read only by the two coin cases, so
        // getRockFunc can pass null.
        if (type == TypeGamingProp.Prop_Collection)
        {
            AudioManager.Instance.Play(AudioType.propdemage);
            setTaskData(1, getCollectionId, 9);
        }
        else
        {
            setTaskData(1, (int)type, 3);
        }
        switch (type)
        {
            case TypeGamingProp.Prop_BigGold:
                // The coin sparkle sits one unit above the coin and is removed after 2 seconds.
                GameObject _kan_1 = Tools.AddGameEffect("coin_huangse", proobj.transform);
                _kan_1.transform.localPosition = new Vector3(_kan_1.transform.localPosition.x, _kan_1.transform.localPosition.y + 1, _kan_1.transform.localPosition.z);
                Destroy(_kan_1, 2f);
                setGoldCountCB(type);
                break;
            case TypeGamingProp.Prop_SmallGold:
                GameObject _kan_2 = Tools.AddGameEffect("coin_huangse", proobj.transform);
                _kan_2.transform.localPosition = new Vector3(_kan_2.transform.localPosition.x, _kan_2.transform.localPosition.y, _kan_2.transform.localPosition.z + 1);
                Destroy(_kan_2, 2f);
                setGoldCountCB(type);
                break;
            //积分的双倍
            case TypeGamingProp.Prop_DoubleIntegral:
                AudioManager.Instance.Play(AudioType.getdaoju);
                setDoubleIntegralCB();
                break;
            //金币的双倍
            case TypeGamingProp.Prop_DoubleGlod:
                AudioManager.Instance.Play(AudioType.getdaoju);
                setDoubleGoldCB();
                break;
            //永久双倍积分--------------------
            case TypeGamingProp.Prop_DoubleFoverIntergral:
                setFoverDoubleIntegralCB();
                AudioManager.Instance.Play(AudioType.getdaoju);
                Debug.Log("获取单局永久双倍积分一枚");
                break;
            //玩家减速
            case TypeGamingProp.Prop_Deceleration:
                setDecelerationCB();
                AudioManager.Instance.Play(AudioType.getdaoju);
                Debug.Log("获取减速一枚");
                break;
            //磁铁道具给玩家加金币和积分，（磁铁的时间同步给鱼）--------------------
            case TypeGamingProp.Prop_Magnet:
                //磁铁道具直接关联了鱼的激活时间;
                setMagnetCB();
                AudioManager.Instance.Play(AudioType.getdaoju);
                break;
            case TypeGamingProp.Prop_FishMagnet:
                //磁铁道具直接关联了鱼的激活时间;
                setMagnetCB();
                AudioManager.Instance.Play(AudioType.getdaoju);
                break;
            case TypeGamingProp.Prop_Invincible:
                AudioManager.Instance.Play(AudioType.getdaoju);
                setSafetyCB();
                break;
            case TypeGamingProp.Prop_Rocket:
                AudioManager.Instance.Play(AudioType.getdaoju);
                setRockCB();
                break;
            case TypeGamingProp.Prop_SmallDrums:
                setDrumsCB(type);
                break;
            case TypeGamingProp.Prop_BigDrums:
                setDrumsCB(type);
                break;
            case TypeGamingProp.Prop_LevelBox:
                onSetBoxFunc();
                AudioManager.Instance.Play(AudioType.getdaoju);
                break;
            case TypeGamingProp.Prop_LevelKey:
                // Holding the key is only recorded here; nothing in this class reads it.
                IsGetLevelPassKey = true;
                AudioManager.Instance.Play(AudioType.getdaoju);
                break;
            default:
                break;
        }
    }
    //参数1，道具的类型，参数2为获取的物品对象
    public void PropFlyFunc(TypeGamingProp _type, GameObject propobj)
    {
        // Converts the pickup's world position through the main camera to screen space and then
        // through the UI camera back to world, flattens z, and tweens the icon to the multiplier
        // node in 1 second while spinning it 720 degrees about y.
        GameObject propgold = propDoubleIntModel1;
        if (_type == TypeGamingProp.Prop_DoubleIntegral)
        {
            propgold = propDoubleIntModel2;
        }
        //执行动画脚本;
        propgold.gameObject.SetActive(true);
        Vector3 screenpos = Camera.main.WorldToScreenPoint(propobj.transform.position);
        Vector3 worldpo = UICamera.currentCamera.ScreenToWorldPoint(screenpos);
        worldpo.z = 0;
        propgold.transform.position = worldpo;
        //移动到积分对象;
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.linear);
        args.Add("time", 1f);
        args.Add("position", intergralTransform.position);
        iTween.MoveTo(propgold.gameObject, args);
        propgold.transform.localEulerAngles = Vector3.zero;
        Hashtable args1 = new Hashtable();
        args1.Add("easeType", iTween.EaseType.linear);
        args1.Add("time", 1f);
        args1.Add("y", 720);
        iTween.RotateTo(propgold.gameObject, args1);
    }

    public void setObstacleColliderData(TypeObstacle type, GameObstacle _obstacledata = null, int coilldertype = 0)
    {
        // Checked in this order: the Null type costs one hit point; the pass marker ends the
        // stage; an active rocket knocks the obstacle away; HaiOuDan and ZhangYu also darken the
        // screen; a shield absorbs the hit; otherwise table damage and scoring apply. The rocket,
        // shield-breaking, side-bonus and damage paths call into _obstacledata, so it must be
        // given for them.
        if (type == TypeObstacle.Obstacle_Null)
        {
            roleStartHp -= 1;
            if (roleStartHp <= 0)
            {
                playerDieFunc();
            }
            return;
        }
        else if (type == TypeObstacle.Obstacle_LevelPass)
        {
            // The pass marker plays the exit move and records the pass; it deals no damage.
            playerControl.rolePassLevelLeft();
            IsPassLevel = true;
            return;
        }
        // With a rocket running, any obstacle but Obstacle_JiuShengQuan is sent flying with no
        // damage; Obstacle_ShuiLei is logged under its own id and others under -1.
        if (IsRocket && type != TypeObstacle.Obstacle_JiuShengQuan)
        {
            _obstacledata.setActionFly();
            if (type == TypeObstacle.Obstacle_ShuiLei)
            {
                setTaskData(1, 201007, 3);
            }
            else
            {
                setTaskData(1, -1, 3);
            }
            return;
        }
        if (type == TypeObstacle.Obstacle_HaiOuDan || type == TypeObstacle.Obstacle_ZhangYu)
        {
            SetHaiOuHeiPing();
        }
        // A skill-granted shield restarts the skill cooldown on any hit. The shield breaks on a
        // negative side value, on a coilldertype 1 hit with positive damage, or on either ice
        // type; other hits pass with no effect.
        if (IsSafety && type != TypeObstacle.Obstacle_JiuShengQuan)
        {
            if (IsRoleSkill)
            {
                resetSkillTime();
            }
            int Damige = 0;
            int side = 0;
            if (ReadXml.Instance.m_GameSceneItem.ContainsKey((int)type))
            {
                Game_SceneItem newsceneitem = ReadXml.Instance.m_GameSceneItem[(int)type];
                Damige = newsceneitem.sceneitem_damage;
                side = newsceneitem.sideimpact_point;
            }
            if (coilldertype == 2)
            {
                setTaskData(1, (int)type, 5);
                AudioManager.Instance.Play(AudioType.Collision);
            }
            if (type == TypeObstacle.Obstacle_ShuiLei)
            {
                Instance.setTaskData(1, 201007, 3);
            }
            // Breaking the shield hides the HUD row with prop id 5001008, replaces the shield
            // timer with a zero-delay one and removes the obstacle.
            if (side < 0 || ((coilldertype == 1 && Damige > 0) || type == TypeObstacle.Obstacle_BingKuai || type == TypeObstacle.Obstacle_YiDongBingKuai))
            {
                for (int i = 0; i < usePropItemList.Count; i++)
                {
                    GamingPropUseMannger _tempData = usePropItemList[i];
                    if (_tempData.PropId == 5001008 && _tempData.propObj)
                    {
                        _tempData.propObj.SetActive(false);
                        propUseGrid.repositionNow = true;
                    }
                    else
                    {
                        showUsePropFunc(usePropItemList[i]);
                    }
                }
                if (_safeCoroutine != null)
                {
                    StopCoroutine(_safeCoroutine);
                }
                StartCoroutine(detimeSafetyCB(0, safeObj));
                _obstacledata.DestoryObstacle();
                return;
            }
            return;
        }

        // Unshielded hit: damage and side points come from the scene item table, and an obstacle
        // missing from it has no effect.
        int newtype = (int)type;
        if (ReadXml.Instance.m_GameSceneItem.ContainsKey(newtype))
        {
            Game_SceneItem newsceneitem = ReadXml.Instance.m_GameSceneItem[newtype];
            int Damige = newsceneitem.sceneitem_damage;
            Rigidbody roleRb = playerRole.GetComponent<Rigidbody>();
            if (coilldertype == 2)
            {
                setTaskData(1, (int)type, 5);
                AudioManager.Instance.Play(AudioType.Collision);
            }
            // A coilldertype 2 hit with side value 0 or more plays the boat's Hit animation, back
            // to Idle after 1 second, and deals no damage; a positive side value also adds that
            // many points, a floating label and 2.0 energy.
            if (coilldertype == 2 && newsceneitem.sideimpact_point >= 0)
            {
                Animation animation = playerRole.transform.Find("hero1").Find("motorboat").GetComponentInChildren<Animation>();
                animation.Play("Hit");
                if (_playMotorCoroutine != null)
                {
                    StopCoroutine(_playMotorCoroutine);
                    _playMotorCoroutine = null;
                }
                _playMotorCoroutine = StartCoroutine(playmotorIdle(animation, 1f));
                if (newsceneitem.sideimpact_point > 0)
                {
                    logPlayerIntegralCount += newsceneitem.sideimpact_point;
                    playerControl.addRoleEffect();
                    resetScreenEffect(ScreenShowEffectType.Show_Collider);
                    create3DWenZi(_obstacledata.gameObject, newsceneitem.sideimpact_point);
                    UpdateEnergyCB(2.0f);
                }
                return;
            }
            else if (coilldertype == 1 && newsceneitem.function_type > 0)
            {

                // A coilldertype 1 hit with a positive function_type adds it to the score and
                // still takes damage below.
                logPlayerIntegralCount += newsceneitem.function_type;
                playerControl.addRoleEffect();
            }
            // A hit that arrives while paused scores but deals no damage.
            if (Global.Instance.IsGamePause)
            {
                return;
            }
            // Example: with 1 hit point, damage 1 leaves 0 and the run continues; damage 2 leaves
            // -1 and the run ends, except in the teaching run where only the obstacle is removed.
            roleStartHp -= Damige;
            if (roleStartHp < 0)
            {
                if (Global.Instance.getIsGoInTeachLevel)
                {
                    _obstacledata.DestoryObstacle();
                }
                else
                {
                    playerDieFunc();
                    _obstacledata.DestoryObstacle();
                }
            }
            else
            {
                _obstacledata.DestoryObstacle();
            }
        }
    }

    /// <summary>
    /// Returns the boat to Idle after the delay and clears the handle so the next hit sees nothing
    /// pending.
    /// </summary>
    private IEnumerator playmotorIdle(Animation _animation, float t_time)
    {
        yield return new WaitForSeconds(t_time);
        _animation.Play("Idle");
        _playMotorCoroutine = null;
    }

    public void SetRoleInitHp()
    {
        roleStartHp = 1;
    }


    /// <summary>
    /// Moves the player to a point at constant speed 3 with iTween.
    /// </summary>
    private void setRoleAction(Vector3 potion)
    {
        float speed = 3;
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.linear);
        args.Add("speed", speed);
        args.Add("position", potion);
        iTween.MoveTo(playerRole, args);

    }

    /// <summary>
    /// Shows or refreshes a HUD countdown for a timed power-up; types with no icon are ignored. A
    /// type already listed keeps its row but gets a fresh manager with the full time, so picking it
    /// again restarts the bar.
    /// </summary>
    public void setPlayerUseProp(TypeGamingProp type, float totaltime)
    {
        string prefName = string.Empty;
        switch (type)
        {
            case TypeGamingProp.Prop_Rocket:
                prefName = "prop_7";
                break;
            case TypeGamingProp.Prop_Magnet:
                prefName = "prop_6";
                break;
            case TypeGamingProp.Prop_DoubleIntegral:
                prefName = "prop_5";
                break;
            case TypeGamingProp.Prop_DoubleGlod:
                prefName = "prop_4";
                break;
            case TypeGamingProp.Prop_Invincible:
                prefName = "prop_8";
                break;
            default:
                prefName = string.Empty;
                break;
        }
        if (prefName == string.Empty)
        {
            return;
        }
        bool IsNewData = true;
        GameObject newpref = null;
        int remainIndex = 0;
        // When more than one entry shares the type, the last one found is reused.
        for (int i = 0; i < usePropItemList.Count; i++)
        {
            if ((int)type == usePropItemList[i].PropId)
            {
                IsNewData = false;
                newpref = usePropItemList[i].propObj;
                remainIndex = i;
            }
        }
        if (IsNewData)
        {
            newpref = Instantiate(Resources.Load("UIPref/propUse")) as GameObject;
            newpref.transform.parent = propUseGrid.transform;
            newpref.transform.localScale = Vector3.one;
        }
        newpref.SetActive(true);
        propUseGrid.repositionNow = true;
        GamePropUseItem propUsedata = newpref.GetComponent<GamePropUseItem>();
        GamingPropUseMannger newpropdata = new GamingPropUseMannger();
        newpropdata.usePopTotalTime = totaltime;
        newpropdata.usePropRemainTime = totaltime;
        newpropdata.usePropData = propUsedata;
        newpropdata.PropId = (int)type;
        newpropdata.propObj = newpref;
        IsUseProp = true;
        if (propUsedata)
        {
            propUsedata.onSetPropUseData(prefName, 1.0f);
        }
        if (IsNewData)
        {
            usePropItemList.Add(newpropdata);
        }
        else
        {
            usePropItemList[remainIndex] = newpropdata;
        }
    }

    /// <summary>
    /// Removes the manager from the list and destroys its HUD row; showUsePropFunc calls it when
    /// time runs out.
    /// </summary>
    public void overUseProp(GamingPropUseMannger _mannger)
    {
        for (int i = 0; i < usePropItemList.Count; i++)
        {
            if (usePropItemList[i] == _mannger)
            {
                usePropItemList.RemoveAt(i);
            }
        }
        if (_mannger.usePropData && _mannger.usePropData.gameObject)
        {
            Destroy(_mannger.usePropData.gameObject);
        }
        propUseGrid.repositionNow = true;
    }

    /// <summary>
    /// Example: total 10 seconds with 4 elapsed gives fill 0.6; at 0 or below the row is removed.
    /// </summary>
    public void showUsePropFunc(GamingPropUseMannger _mannger)
    {
        _mannger.usePropRemainTime -= Time.deltaTime;
        if (_mannger.usePropData)
        {
            _mannger.usePropData.onSetPropUseData(string.Empty, _mannger.usePropRemainTime / _mannger.usePopTotalTime);
        }
        if (_mannger.usePropRemainTime <= 0)
        {
            overUseProp(_mannger);
        }
    }

    /// <summary>
    /// Keeps slow-down pickups from stacking while one is active.
    /// </summary>
    private bool IsgoinDeceleration = false;
    //减速道具;
    private void setDecelerationCB()
    {
        // Multiplies the speed pickup factor by the table value of item 5001000 and divides it
        // back after the table duration; with no table entry the factor is 1 and the duration 0.
        // Example: factor 0.5 halves the speed factor, then doubles it back.
        if (IsgoinDeceleration)
        {
            return;
        }

        IsgoinDeceleration = true;
        float addspeed = 1;
        float validtime = 0;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001000))
        {
            addspeed = ReadXml.Instance.m_GameTools[5001000].tools_parameter;
            validtime = ReadXml.Instance.m_GameTools[5001000].tools_validtime;
        }
        Debug.LogError("减速大小：：：" + addspeed);
        Global.Instance.AddSpeed.speedPropSpeed *= addspeed;
        StartCoroutine(detimeDecelerationCB(validtime, addspeed));
        playerControl.playPlayerDeteSpeed();
    }

    private IEnumerator detimeDecelerationCB(float time, float addspeed)
    {
        yield return new WaitForSeconds(time);
        Global.Instance.AddSpeed.speedPropSpeed /= addspeed;
        IsgoinDeceleration = false;
    }

    //加油道具;
    private void setDrumsCB(TypeGamingProp type)
    {
        // Adds the pickup's table value to the fuel count; a type missing from the table adds 0.
        float drumsnum = 0;
        if (ReadXml.Instance.m_GameTools.ContainsKey((int)type))
        {
            drumsnum = ReadXml.Instance.m_GameTools[(int)type].tools_parameter;
        }
        Debug.Log("添加油量：：：" + drumsnum);
        startDrums += drumsnum;
    }

    //金币道具
    private void setGoldCountCB(TypeGamingProp type)
    {
        //启动金币增加显示状态;
        float newvalue = 0;
        // Coin value comes from the tool table, 0 when missing; big and small coins differ only in
        // sound and volume here.
        if (ReadXml.Instance.m_GameTools.ContainsKey((int)type))
        {
            newvalue = ReadXml.Instance.m_GameTools[(int)type].tools_parameter;
        }
        if (type == TypeGamingProp.Prop_BigGold)
        {
            AudioManager.Instance.Play(AudioType.bigcoin, 0.55f);
        }
        else
        {
            AudioManager.Instance.Play(AudioType.smallcoin, 0.8f);
        }
        frushGoldCount(newvalue);
    }
    //金币双倍开关
    private void setDoubleGoldCB()
    {
        // Duration is the table time of item 5001004 plus the bonus from the role's double-coin
        // skill level.
        if (isDoubleGold)
        {
            StopCoroutine("detimeDoubleGold");
        }
        isDoubleGold = true;
        float getTime = 0f;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001004))
        {
            getTime = ReadXml.Instance.m_GameTools[5001004].tools_validtime;
        }
        getTime += getRoleSkilTime(RoleSkillType.RoleSkillType_DoubleGold);
        setPlayerUseProp(TypeGamingProp.Prop_DoubleGlod, getTime);
        StartCoroutine(detimeDoubleGold(getTime));
    }
    /// <summary>
    /// Clears the double-coin flag when its time ends.
    /// </summary>
    private IEnumerator detimeDoubleGold(float t_time)
    {
        yield return new WaitForSeconds(t_time);
        isDoubleGold = false;
    }
    /// <summary>
    /// Adds coins to the coin total and coins times the multiplier to the score, doubled while
    /// double-coin runs. Coins also fill energy at 5 percent of their value unless the energy
    /// rocket is on. Example: 10 coins at multiplier 2 with double-coin give 40 points and 0.5
    /// energy.
    /// </summary>
    private void frushGoldCount(float count)
    {
        int valueInteral = GetLogGamingNum;
        if (isDoubleGold)
        {
            valueInteral = GetLogGamingNum * 2;
        }
        if (!IsEnergyRock)
        {
            UpdateEnergyCB(count * 0.05f);
        }
        int newCount = (int)count * valueInteral;
        logLevelGoldCount += count;
        logPlayerIntegralCount += newCount;
        // Example: at multiplier 1 the step is 500, so reaching 1000 coins gives index 2 and sends
        // 1000 once.
        int _showNum = (int)logLevelGoldCount / ShowGoldlValue;
        if (!logPlayerGoldIndex.Contains(_showNum) && _showNum != 0)
        {
            resetScreenEffect(ScreenShowEffectType.Show_Gold, _showNum * ShowGoldlValue);
            logPlayerGoldIndex.Add(_showNum);
        }
        int newdistance = (int)logLevelGoldCount;
        laHightLevelDistance.text = newdistance.ToString();
    }

    /// <summary>
    /// Writes the number into the label manager, then pops it to 4 times size and eases back to 1
    /// over 0.2 seconds.
    /// </summary>
    public void frushTimeFunc(int _num, LabelMannger _mannger)
    {
        _mannger.onSetLabelFunc(_num, 5, -1);
        _mannger.transform.localScale = Vector3.one * 4;
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.easeInCubic);
        args.Add("time", 0.2f);
        args.Add("scale", Vector3.one);
        iTween.ScaleTo(_mannger.gameObject, args);
    }

    /// <summary>
    /// Example: multiplier 2 makes both steps 1000.
    /// </summary>
    private int ShowInteralValue
    {
        get
        {
            return _ShowInteralValue * GetLogGamingNum;
        }
    }
    private int ShowGoldlValue
    {
        get
        {
            return _ShowGoldlValue * GetLogGamingNum;
        }
    }
    //双倍积分开关
    private void setDoubleIntegralCB()
    {
        // Duration is the table time of item 5001005 plus the role's double-score skill bonus. The
        // multiplier is doubled now and halved when the timer ends; the rival factor is doubled
        // until the flush effect sets it back 0.9 seconds later.
        if (isDoubleIntegral)
        {
            StopCoroutine("detimeDoubleInteral");
        }
        isDoubleIntegral = true;
        float getTime = 0f;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001005))
        {
            getTime = ReadXml.Instance.m_GameTools[5001005].tools_validtime;
        }
        getTime += getRoleSkilTime(RoleSkillType.RoleSkillType_DoubleIntegral);
        _loggamingNum = _loggamingNum * 2;
        onSetEnemryScoreNum(2, 0);
        setPlayerUseProp(TypeGamingProp.Prop_DoubleIntegral, getTime);
        StartCoroutine(detimeDoubleInteral(getTime));
        StartCoroutine(detimeflushEffect(_loggamingNum));
    }

    /// <summary>
    /// Runs 0.9 seconds after a double-score pickup, near the end of the 1-second fly tween:
    /// refreshes the multiplier label, resets the rival factor, and plays a 0.5-second burst on the
    /// active fly icon before hiding it.
    /// </summary>
    private IEnumerator detimeflushEffect(int _loggamingNum)
    {
        yield return new WaitForSeconds(0.9f);
        frushTimeFunc(_loggamingNum, IntegralTime);
        onSetEnemryScoreNum(1, 0);
        GameObject p_t = null;
        if (propDoubleIntModel1.activeSelf)
        {
            p_t = propDoubleIntModel1;
            p_t.transform.GetChild(0).gameObject.SetActive(false);
            p_t.transform.position = Vector3.zero;
        }
        if (propDoubleIntModel2.activeSelf)
        {
            p_t = propDoubleIntModel2;
            p_t.transform.GetChild(0).gameObject.SetActive(false);
            p_t.transform.position = Vector3.zero;
        }
        GameObject p_effectzhan = p_t.transform.Find("effect_zha").gameObject;
        p_effectzhan.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        p_t.transform.GetChild(0).gameObject.SetActive(true);
        p_effectzhan.SetActive(false);
        p_t.SetActive(false);
    }
    /// <summary>
    /// Halves through the setter so the label updates. Example: 2 after the pickup goes back to 1.
    /// </summary>
    private IEnumerator detimeDoubleInteral(float t_time)
    {
        yield return new WaitForSeconds(t_time);
        isDoubleIntegral = false;
        GetLogGamingNum = GetLogGamingNum / 2;
    }
    //积分距离变化计算
    private float logbeforedistace = 0;
    private float beforeIntegaral = 0;
    /// <summary>
    /// Adds score for distance gained times the multiplier, updates labels, sends score steps and
    /// checks the daily score task.
    /// </summary>
    private void frushIntegralCount(float distance)
    {
        int valueInteral = GetLogGamingNum;
        float dilta = distance - logbeforedistace;
        // A drop in distance, as after tunnel entry resets it, only moves the baseline.
        if (dilta <= 0)
        {
            logbeforedistace = distance;
            return;
        }
        if (isDoubleIntegral)
        {
            valueInteral = GetLogGamingNum;
        }
        // Example: multiplier 2 and distance going from 10.0 to 10.5 adds 1.0 point.
        float newCount = dilta * valueInteral;
        logPlayerIntegralCount += newCount;
        logbeforedistace = distance;
        laIntegral.text = distance.ToString("0");
        if (logPlayerIntegralCount > beforeIntegaral)
        {
            IntegralNum.onSetLabelFunc((int)logPlayerIntegralCount, 5, -1);
        }
        int _showNum = (int)logPlayerIntegralCount / ShowInteralValue;
        if (!logPlayerInteralIndex.Contains(_showNum) && _showNum != 0)
        {
            resetScreenEffect(ScreenShowEffectType.Show_Integral, ShowInteralValue * _showNum);
            logPlayerInteralIndex.Add(_showNum);
        }
        beforeIntegaral = logPlayerIntegralCount;
        // The score task fires once, reporting the current score as both progress and need, with
        // the first daily task of condition 4 supplying text and id.
        if (IsStartLogInteragral)
        {
            if (logPlayerIntegralCount >= taskInteragralMax)
            {
                IsStartLogInteragral = false;
                string _taskShow = "-1";
                int _taskId = -1;
                for (int i = 0; i < _currentDailyTaskData.taskList.Count; i++)
                {
                    GameTaskItemData newtask = _currentDailyTaskData.taskList[i];
                    if (ReadXml.Instance.m_dailytask.ContainsKey(newtask.taskId))
                    {
                        dailytask td = ReadXml.Instance.m_dailytask[newtask.taskId];
                        if (td.task_condition == 4)
                        {
                            _taskShow = td.task_show;
                            _taskId = td.dailytask_id;
                            break;
                        }
                    }
                }
                onSetTaskFunc(logPlayerIntegralCount, logPlayerIntegralCount, _taskShow, _taskId);
            }
        }
    }

    /// <summary>
    /// Example without match data: base 2, level speed 1 and factor 1 give 8 per tick; with match
    /// data the rival's time factor and a factor of 2 replace the 4, and the flat bonus is added
    /// last.
    /// </summary>
    private void setEnemySpeed()
    {
        if (levelPlayerData != null)
        {
            getEnemySpeed = _enemySpeed * Global.Instance.AddSpeed.levelSpeed * levelPlayerData.m_otherTimes * enenryToolsNum * 2f + enenryToolsNum1;
        }
        else
        {
            getEnemySpeed = _enemySpeed * Global.Instance.AddSpeed.levelSpeed * 4 * enenryToolsNum + enenryToolsNum1;
        }
    }

    public void onSetEnemryScoreNum(float _enenryToolsNum, float _enenryToolsNum1 = 0)
    {
        enenryToolsNum = _enenryToolsNum;
        enenryToolsNum1 = _enenryToolsNum1;
        setEnemySpeed();
    }

    float logenemyAddScoreTime = 0;
    float enemyScore = 0;

    /// <summary>
    /// The rival panel opens once the rival passes 10; the display then follows the rival until it
    /// reaches its target, after which it stays on the target and the rival is marked failed. The
    /// rival gains after each display update.
    /// </summary>
    private void UpdateEnemyScore()
    {
        if (levelPlayerData != null)
        {
            int _scoreshow = (int)enemyScore;
            if (enemyScore >= 10 && !IsOpenHighScore)
            {
                IsOpenHighScore = true;
                onOpenHighScoreFunc();
                onSetHighScoreFunc(0);
            }
            else if (IsOpenHighScore && enemyScore < levelPlayerData.m_otherScore)
            {
                onSetHighScoreFunc(_scoreshow);
            }
            else if (enemyScore >= levelPlayerData.m_otherScore)
            {
                onSetHighScoreFunc(levelPlayerData.m_otherScore);
                gameTaskUIData.onSetEnemyFailed();
            }
            enemyScore += getEnemySpeed;
        }
    }

    //永久双倍积分开关
    private void setFoverDoubleIntegralCB()
    {
        // Run-long double score: the multiplier goes from 1 to 2, otherwise up by 2, so 2 becomes
        // 4 and 4 becomes 6, and it is not reverted. The rival gets a flat bonus of 2 per tick
        // until the flush effect resets it.
        float getTime = 0f;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001005))
        {
            getTime = ReadXml.Instance.m_GameTools[5001005].tools_validtime;
        }
        setPlayerUseProp(TypeGamingProp.Prop_DoubleIntegral, getTime);
        if (_loggamingNum == 1)
        {
            _loggamingNum++;
        }
        else
        {
            _loggamingNum += 2;
        }
        onSetEnemryScoreNum(1, 2);
        StartCoroutine(detimeflushEffect(_loggamingNum));
    }

    /// <summary>
    /// Handle of the running magnet timer, stopped when a new magnet starts.
    /// </summary>
    private Coroutine magnetCoroutine;
    //磁铁道具;
    private void setMagnetCB()
    {
        // Also turns on the fish magnet. Duration is the table time of item 5001006 plus the
        // boat's magnet ability bonus; a new pickup replaces the running timer.
        if (IsOpenMagnet)
        {
            StopCoroutine("detimeMagnet");
        }
        FishMagnetFunc();
        IsOpenMagnet = true;
        float getTime = 0f;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001006))
        {
            getTime = ReadXml.Instance.m_GameTools[5001006].tools_validtime;
        }
        getTime += getRoleSkilTime(RoleSkillType.RoleSkillType_Magnet);
        setPlayerUseProp(TypeGamingProp.Prop_Magnet, getTime);
        if (magnetCoroutine != null)
        {
            StopCoroutine(magnetCoroutine);
        }
        magnetCoroutine = StartCoroutine(detimeMagnet(getTime));
    }
    /// <summary>
    /// Ends the magnet and its effect; a skill-granted magnet restarts the skill cooldown.
    /// </summary>
    private IEnumerator detimeMagnet(float t_time)
    {
        yield return new WaitForSeconds(t_time);
        IsOpenMagnet = false;
        playerControl.ShowCitieEffect(false);
        magnetCoroutine = null;

        if (IsRoleSkill)
        {
            resetSkillTime();
        }
    }

    //护盾道具
    private void setSafetyCB()
    {
        // Duration is the table time of item 5001008 plus the boat's shield ability bonus; the
        // shield effect is spawned on the player's first child and destroyed when the timer ends.
        float getTime = 0;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001008))
        {
            getTime = ReadXml.Instance.m_GameTools[5001008].tools_validtime;
        }
        getTime += getRoleSkilTime(RoleSkillType.RoleSkillType_Safe);
        setPlayerUseProp(TypeGamingProp.Prop_Invincible, getTime);
        safeObj = Tools.AddGameEffect("Special_07", playerRole.transform.GetChild(0));
        safeObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
        _safeCoroutine = StartCoroutine(detimeSafetyCB(getTime, safeObj));
        IsSafety = true;
    }

    /// <summary>
    /// Also called with zero delay when a hit breaks the shield.
    /// </summary>
    private IEnumerator detimeSafetyCB(float getTime, GameObject p_t)
    {
        yield return new WaitForSeconds(getTime);
        if (IsRoleSkill)
        {
            resetSkillTime();
        }
        IsSafety = false;
        if (p_t)
        {
            Destroy(p_t);
        }
        _safeCoroutine = null;
    }

    //火箭道具
    private Coroutine coroutineRock;
    public void setRockCB(float _time = -1)
    {
        // Sets rocket speed to 3.1 and restores 1 when the timer ends. A non-default _time
        // replaces the computed duration.
        float _logbeforappspeed = 1;
        Global.Instance.AddSpeed.rockSpeed = 3.1f;
        IsRocket = true;
        float getTime = 0f;
        if (ReadXml.Instance.m_GameTools.ContainsKey(5001007))
        {
            getTime = ReadXml.Instance.m_GameTools[5001007].tools_validtime;
        }
        getTime += getRoleSkilTime(RoleSkillType.RoleSkillType_Rocket);
        if (_time != -1)
        {
            getTime = _time;
        }
        setPlayerUseProp(TypeGamingProp.Prop_Rocket, getTime);
        AudioManager.Instance.Play(AudioType.rockSound);
        // A rocket already running has its timer stopped, the energy-rocket flag cleared and its
        // boost effect closed before the new one opens.
        if (coroutineRock != null)
        {
            setEnergyRock(false);
            StopCoroutine(coroutineRock);
            if (playerControl)
            {
                playerControl.OpenAddSpeedEffect(false, true, (int)PlayerAddSpeedType.PlayerAddSpeed_1);
            }
        }
        if (playerControl)
        {
            playerControl.OpenAddSpeedEffect(true, true, (int)PlayerAddSpeedType.PlayerAddSpeed_1);
        }
        playerControl.playPlayerAddSpeed();
        coroutineRock = StartCoroutine(detimeRocketCB(getTime, _logbeforappspeed));
    }

    /// <summary>
    /// Counts rocket timers started.
    /// </summary>
    private int count = 0;

    private IEnumerator detimeRocketCB(float t_itme, float _logbeforappspeed)
    {
        count++;
        int newcount = count;
        yield return new WaitForSeconds(t_itme);
        Global.Instance.AddSpeed.rockSpeed = _logbeforappspeed;
        // IsRocket stays set while the energy boost timer still runs.
        if (t_startaddspeed == null)
        {
            IsRocket = false;
        }
        if (playerControl)
        {
            playerControl.OpenAddSpeedEffect(false, true, (int)PlayerAddSpeedType.PlayerAddSpeed_1);
        }
        setEnergyRock(false);
        speedLineEffect.SetActive(false);
        coroutineRock = null;

        if (IsRoleSkill)
        {
            resetSkillTime();
        }
    }
    //击中效果;
    private void coillderSound(TypeObstacle t_type)
    {
        // Only Obstacle_ShuiLei has a sound here, played as AudioType 106.
        int playType = -1;
        if (t_type == TypeObstacle.Obstacle_ShuiLei)
        {
            playType = 106;
        }
        if (playType != -1)
        {
            AudioManager.Instance.Play((AudioType)playType);
        }
    }

    private Coroutine _haiOuCortine;
    /// <summary>
    /// Blackout overlay: scales in over 0.5 seconds, holds 3 seconds, shrinks over 0.5 seconds and
    /// is hidden 2 seconds later; a call during that time is ignored.
    /// </summary>
    public void SetHaiOuHeiPing()
    {
        if (_haiOuCortine != null)
        {
            return;
        }
        HeiPingUI.SetActive(true);
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.easeOutQuint);
        args.Add("time", 0.5f);
        args.Add("scale", Vector3.one);
        iTween.ScaleTo(HeiPingUI, args);
        _haiOuCortine = StartCoroutine(detimeHaiOuHeiPing());
    }

    private IEnumerator detimeHaiOuHeiPing()
    {
        yield return new WaitForSeconds(3);
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.easeInExpo);
        args.Add("time", 0.5f);
        args.Add("scale", Vector3.zero);
        iTween.ScaleTo(HeiPingUI, args);
        yield return new WaitForSeconds(2f);
        HeiPingUI.SetActive(false);
        HeiPingUI.transform.localScale = Vector3.zero;
        _haiOuCortine = null;
    }

    //复活动画
    public void showOverUI()
    {
        // Shows the revive panel after 2.5 seconds in all three modes; any other mode goes
        // straight to the over screen.
        StartCoroutine(detimeShowOverUI());
    }

    private IEnumerator detimeShowOverUI()
    {
        yield return new WaitForSeconds(2.5f);
        if (gameModelType == GameModelType.GameModelType_EndLess ||
            gameModelType == GameModelType.GameModelType_Level ||
            gameModelType == GameModelType.GameModelType_Adventure)
        {
            reviveUI.SetActive(true);
        }
        else
        {
            GoInOverUI();
        }
    }

    public void buyReviceResult(bool Issucessful)
    {
        reviveUI.GetComponent<GamingReviveMannger>().onReceiveResult(Issucessful);
    }

    //进入结束界面
    public void GoInOverUI()
    {
        GoInNewOverUI();
    }
    /// <summary>
    /// In level mode a fish reward not caught becomes 0. Speeds are reset and the rival stops
    /// ticking.
    /// </summary>
    public void GoInNewOverUI()
    {
        gameOverUI.SetActive(true);
        bool IsLevelModel = false;
        if (gameModelType == GameModelType.GameModelType_Adventure || gameModelType == GameModelType.GameModelType_Level)
        {
            IsLevelModel = true;
            if (gameModelType == GameModelType.GameModelType_Level && !isGetLevelFish && levelFishId != -1)
            {
                levelFishId = 0;
            }
        }
        gameOverUI.GetComponent<GameOverMannger>().InitData(IsLevelModel, false, IsPassLevel, levelFishId);
        Global.Instance.AddSpeed.resetSpeed();
        IsStopOtherPlayerScore = true;
    }

    /// <summary>
    /// True continues the over screen, false goes to ranking; either way the rival stops ticking.
    /// </summary>
    public void getOverRankFunc(bool IsOverRank)
    {
        if (IsOverRank)
        {
            if (gameOverUI.activeSelf)
            {
                gameOverUI.GetComponent<GameOverMannger>().GoonOverUI();
            }
        }
        else
        {
            if (gameOverUI.activeSelf)
            {
                gameOverUI.GetComponent<GameOverMannger>().GoOnRankFunc();
            }
        }
        IsStopOtherPlayerScore = true;
    }

    /// <summary>
    /// Pauses, schedules the revive panel, plays the death animation and the role's death sound, or
    /// the default one when the role is missing from the table.
    /// </summary>
    private void playerDieFunc()
    {
        Global.Instance.IsGamePause = true;
        showOverUI();
        playerControl.playPlayerDie();
        int _dietype = (int)AudioType.zhuojiubuhaoquan;
        if (ReadXml.Instance.m_Role.ContainsKey(roleNameId))
        {
            _dietype = ReadXml.Instance.m_Role[roleNameId].dead_sound;
        }
        AudioManager.Instance.Play((AudioType)_dietype);
    }

    /// <summary>
    /// Restarts by reloading the fight scene behind the loading panel.
    /// </summary>
    public void gameOverCB()
    {
        Global.Instance.IsGamePause = false;
        gameOverUI.SetActive(false);
        loadingUI.SetActive(true);
        Tools.LoadScene("TFightScene");
    }

    //游戏暂停
    private void BtGamePuseCB(GameObject p_t)
    {
        // Ignored while already paused, so a second tap cannot stack the pause.
        if (Global.Instance.IsGamePause)
        {
            return;
        }
        AudioManager.Instance.playButtonClick();
        Global.Instance.IsGamePause = true;
        playerControl.setPlayerState(false);
        Tools.setUIShow(gamePauseUI);
        SDKMannger.Instance.BaiDuSDKGamePause();
    }
    //游戏任务
    private void BtGameTaskCB(GameObject p_t)
    {
        // Shows the task list through the over panel, passing true as its second argument.
        if (Global.Instance.IsGamePause)
        {
            return;
        }

        AudioManager.Instance.playButtonClick();
        Global.Instance.IsGamePause = true;
        playerControl.setPlayerState(false);
        gameOverUI.SetActive(true);
        bool IsLevelModel = false;
        if (gameModelType == GameModelType.GameModelType_Adventure)
        {
            IsLevelModel = true;
        }
        gameOverUI.GetComponent<GameOverMannger>().InitData(IsLevelModel, true);
    }

    //游戏重新启动
    public void onFuncGoOnGame(bool IsRock = false)
    {
        // Shows the countdown panel; with IsRock it also plays a sound and sets the countdown into
        // its rocket mode.
        DaojishiUI.SetActive(true);
        if (IsRock)
        {
            AudioManager.Instance.Play(AudioType.yinxing);
            DaojishiUI.GetComponent<GamingDaoJiShiMannger>().onSetRock();
        }
    }

    /// <summary>
    /// Level mode returns to FishPool; other modes return to TGameMenu.
    /// </summary>
    public void onFuncExitGame()
    {
        SDKMannger.Instance.onCloseBannerAD();
        Global.Instance.AddSpeed.resetSpeed();
        if (gameModelType == GameModelType.GameModelType_Level)
        {
            Tools.LoadScene("FishPool");
        }
        else
        {
            Tools.LoadScene("TGameMenu");
        }
    }

    /// <summary>
    /// Toggles the speed lines and the player's boost effect. The flag is overwritten first, so the
    /// early return happens only for a closing call with IssetAddSpeed true; while a rocket runs,
    /// closing leaves the player effect on.
    /// </summary>
    public void onSetAddSpeedLine(bool IsOpen, bool IssetAddSpeed = false)
    {
        IsLevelAddSpeed = IssetAddSpeed;
        if (speedLineEffect)
        {
            if (!IsOpen && IsLevelAddSpeed)
            {
                return;
            }
            speedLineEffect.SetActive(IsOpen);
            if (!IsOpen && IsRocket)
            {
                return;
            }
            playerControl.OpenAddSpeedEffect(IsOpen, true, (int)PlayerAddSpeedType.PlayerAddSpeed_1);
        }
    }

    public void onSetAddSpeedLine1(bool IsOpen)
    {
        StartCoroutine(deitmeonSetAddSpeedLine1(IsOpen));
    }

    /// <summary>
    /// Applies the change after 6 seconds and clears the level-speed flag.
    /// </summary>
    private IEnumerator deitmeonSetAddSpeedLine1(bool IsOpen)
    {
        yield return new WaitForSeconds(6f);
        onSetAddSpeedLine(IsOpen);
        IsLevelAddSpeed = false;
    }

    public void GameStartInitAction(bool IsRoct = false)
    {
        isStartBeforeAction = true;
        onFuncGoOnGame(IsRoct);
        playerControl.GameStartAction();
    }

    /// <summary>
    /// Reads a chunk or backdrop file and hands its bytes to LoadLevelMap; a failed read is only
    /// logged, so waiters on levelIdRes keep waiting.
    /// </summary>
    private IEnumerator LoadMapStart(string filename, bool IsprefLoad = false)
    {
        WWW www = new WWW(GameConst.GetAndriodLevelDataFilePath(filename + ".lmd"));
        yield return www;
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            byte[] levelGzipData = www.bytes;
            LoadLevelMap(levelGzipData, filename, IsprefLoad);
        }
        else
        {
            Debug.LogError("文件路径不正确》》》" + filename);
        }
    }

    /// <summary>
    /// Builds one chunk root from compressed level bytes. Each file keeps its decompressed bytes in
    /// dic_levelDate and at most two instances; a third request reuses an instance not in use, or
    /// logs and returns when both are busy. The root and its objects end up registered under the
    /// file name in levelIdRes.
    /// </summary>
    public void LoadLevelMap(byte[] levelGzipData, string filename, bool IsprefLoad)
    {
        byte[] levelData;
        DataStream ds;
        MSLevelOptionDataModel od_s;
        LevelOption lo = null;
        GameObject go = null;
        bool IsNewLevel = false;
        GamingLevelData logLevel = null;
        GamingNewLevel _newlevel = null;
        int baseObjLength;
        var id = string.Empty;

        // Reuse path: header fields are read again from the cached bytes to move the stream to the
        // first object.
        if (dic_levelDate.ContainsKey(filename))
        {
            logLevel = dic_levelDate[filename];
            ds = new DataStream(logLevel.levelGzipData, true);
            od_s = logLevel.od;
            od_s.version = ds.ReadSInt32() / 10000.0f;
            od_s.levelName = ds.ReadString16();
            od_s.mapWidth = ds.ReadSInt32();
            od_s.mapHeight = ds.ReadSInt32();
            baseObjLength = ds.ReadSInt32();
            //动态添加或者重用旧的对象;
            if (logLevel.dataList.Count < 2)
            {
                // Instance ids are the file name plus 0 or 1.
                id = filename + logLevel.dataList.Count.ToString();
                if (logLevel.dataList.ContainsKey(id))
                {
                    _newlevel = logLevel.dataList[id];
                }
                else
                {
                    _newlevel = new GamingNewLevel();
                }
                go = new GameObject("LevelOption");
                IsNewLevel = true;
            }
            else
            {
                foreach (var item in logLevel.dataList)
                {
                    if (!item.Value.IsUsing)
                    {
                        id = item.Key;
                        go = item.Value.Obj;
                        _newlevel = item.Value;
                        _newlevel.IsUsing = true;
                        break;
                    }
                }
            }
            if (go == null)
            {
                Debug.LogError("关卡生成有问题！");
                return;
            }
        }
        else
        {
            // First load: decompress, then the header is version as an integer divided by 10000,
            // name, width, height and object count.
            levelData = GameCommon.UnGZip(levelGzipData);
            ds = new DataStream(levelData, true);
            od_s = new MSLevelOptionDataModel();
            od_s.version = ds.ReadSInt32() / 10000.0f;
            od_s.levelName = ds.ReadString16();
            od_s.mapWidth = ds.ReadSInt32();
            od_s.mapHeight = ds.ReadSInt32();
            baseObjLength = ds.ReadSInt32();
            go = new GameObject("LevelOption");
            logLevel = new GamingLevelData();
            logLevel.od = od_s;
            logLevel.levelGzipData = levelData;
            _newlevel = new GamingNewLevel();
            id = filename + _newlevel.index.ToString();
            IsNewLevel = true;
        }

        go.SetActive(true);
        go.transform.position = Vector3.zero;
        lo = go.GetComponent<LevelOption>();
        levelNewIndex++;
        if (lo == null)
        {
            lo = go.AddComponent<LevelOption>();
        }
        SetLevelOption(lo, od_s);
        GameCommon.LOAD_DATA_VERSION = od_s.version;
        // The list of objects for this instance id is started afresh on each load.
        if (dic_levelNewRes.ContainsKey(id))
        {
            dic_levelNewRes[id] = new List<GameObject>();
        }
        else
        {
            List<GameObject> _newlist = new List<GameObject>();
            dic_levelNewRes.Add(id, _newlist);
        }
        // Maps each object's instance id to its component so children can find parents; a parent
        // must appear in the file before its children.
        Dictionary<int, MSBaseObject> dcParent_so = new Dictionary<int, MSBaseObject>();
        for (int i = 0; i < baseObjLength; i++)
        {
            string itemType = ds.ReadString16();
            string itemid = ds.ReadString16();
            GameObject newpref = null;
            // Type "-1" is an empty grouping object.
            if (itemType == "-1")
            {
                newpref = new GameObject("LevelOption");
            }
            else
            {
                Object pref = null;
                bool IsOpenNewRes = true;
                GameObject _newpref = null;
                //判断是否在对象内;
                if (dic_SmallLevelRes.ContainsKey(itemid) && !IsprefLoad)
                {
                    // Outside preload, a pooled instance of the same prefab whose tag is not in
                    // use is reused; entries destroyed at tunnel entry test as false and are
                    // skipped.
                    List<GameObject> _newlist = dic_SmallLevelRes[itemid];
                    for (int indexj = 0; indexj < _newlist.Count; indexj++)
                    {
                        if (_newlist[indexj])
                        {
                            var _tempgame = _newlist[indexj].GetComponent<GamingLogLevel>();
                            if (_tempgame && !_tempgame.IsUsing)
                            {
                                _newpref = _newlist[indexj];
                                IsOpenNewRes = false;
                                break;
                            }
                        }
                    }
                }
                // Otherwise the prefab is loaded from Resources, instantiated and tagged with its
                // file and id.
                if (_newpref == null)
                {
                    _newpref = Resources.Load(GameConst.GetLevelPrefFilePath(itemType) + "/" + itemid) as GameObject;
                    pref = _newpref;
                    if (pref == null)
                    {
                        Debug.Log(itemType + "/" + itemid + " is null!");
                    }
                    newpref = (GameObject)Instantiate(pref);
                    if (_newlevel != null)
                    {
                        if (_newlevel.goList.ContainsKey(i))
                        {
                            _newlevel.goList[i] = newpref;
                        }
                        else
                        {
                            _newlevel.goList.Add(i, newpref);
                        }
                    }
                    GamingLogLevel _tools_Data = newpref.AddComponent<GamingLogLevel>();
                    _gameToolsList.Add(_tools_Data);
                    _tools_Data.InitLevelName = filename;
                    _tools_Data._Id = itemid;
                }
                else
                {
                    newpref = _newpref;
                }
                if (dic_SmallLevelRes.ContainsKey(itemid))
                {
                    dic_SmallLevelRes[itemid].Add(newpref);
                }
                else
                {
                    List<GameObject> _newnpref = new List<GameObject>();
                    _newnpref.Add(newpref);
                    dic_SmallLevelRes.Add(itemid, _newnpref);
                }
            }
            if (newpref == null)
            {
                return;
            }
            newpref.SetActive(true);
            newpref.transform.position = Vector3.zero;
            dic_levelNewRes[id].Add(newpref);
            //重置道具
            GamePropMannger _prop_ModelManger = newpref.GetComponent<GamePropMannger>();
            // Reused props and obstacles are reset, and the first child is switched back on.
            if (_prop_ModelManger)
            {
                _prop_ModelManger.ResetProData();
            }

            GameObstacle _goal = newpref.GetComponent<GameObstacle>();
            if (_goal)
            {
                _goal.resetObsatData();
            }
            if (newpref.transform.childCount > 0)
            {
                Transform collentTra = newpref.transform.GetChild(0);
                if (collentTra)
                {
                    collentTra.gameObject.SetActive(true);
                }
            }

            MSBaseObject bo = newpref.GetComponent<MSBaseObject>();
            if (bo == null)
            {
                bo = newpref.AddComponent<MSBaseObject>();
            }
            bo.itemtype = itemType;
            bo.itemid = itemid;
            // The object's own data follows in the stream and is placed relative to the latest
            // slot z.
            bo.Deserialize(ds);
            bo.init(getnewpotionz);
            //增加结点关联;
            GamingLogLevel newLevel = newpref.GetComponent<GamingLogLevel>();
            if (newLevel == null)
            {
                newLevel = newpref.AddComponent<GamingLogLevel>();
            }
            if (newLevel)
            {
                // Outside preload the object is marked in use and hung under its parent or the
                // chunk root; preloaded objects go straight to the pool.
                if (!IsprefLoad)
                {
                    newLevel.IsUsing = true;
                    if (dcParent_so.ContainsKey(bo.parent))
                    {
                        newpref.transform.parent = dcParent_so[bo.parent].transform;
                    }
                    else
                    {
                        newpref.transform.parent = lo.transform;
                    }
                }
                else
                {
                    newpref.transform.parent = ObjPool;
                    newpref.transform.localPosition = Vector3.zero;
                }
            }
            dcParent_so.Add(bo.myData.instanceID, bo);
        }
        GamingLogLevel newGoLevel = go.GetComponent<GamingLogLevel>();
        if (!newGoLevel)
        {
            newGoLevel = go.AddComponent<GamingLogLevel>();
        }
        newGoLevel._Id = id;
        // The chunk root waits in the pool until createSmallLevel mounts it.
        if (_newlevel != null)
        {
            go.transform.parent = ObjPool;
            _newlevel.Obj = go;
            _newlevel.levelId = id;
            if (logLevel.dataList.ContainsKey(id))
            {
                logLevel.dataList[id] = _newlevel;
            }
            else
            {
                logLevel.dataList.Add(id, _newlevel);
            }
        }

        if (!dic_levelDate.ContainsKey(filename))
        {
            dic_levelDate.Add(filename, logLevel);
        }
        else
        {
            dic_levelDate[filename] = logLevel;
        }

        if (levelIdRes.ContainsKey(filename))
        {
            levelIdRes[filename] = go;
        }
        else
        {
            levelIdRes.Add(filename, go);
        }
        //缓存鱼;
        if (filename.Substring(0, 5) != "Scene")
        {
            // The latest root whose file name does not start with Scene is kept as the fish chunk.
            fishLevel = go;
        }
        if (IsCreateFishLevel1)
        {
            IsCreateFishLevel1 = false;
            if (fishLevel.transform.childCount > 0)
            {
            }
        }
    }

    /// <summary>
    /// Caches a prefab by id once the player is at least 10 units from this object; a missing
    /// prefab is only logged.
    /// </summary>
    private IEnumerator detimeLoadResouse(string id, string type)
    {
        Object tempObj = null;
        if (!dic_LevelRes.ContainsKey(id))
        {
            yield return new WaitUntil(() => { return Vector3.Distance(playerRole.transform.position, transform.position) >= 10; });
            var _newpref = Resources.Load(GameConst.GetLevelPrefFilePath(type) + "/" + id) as GameObject;
            dic_LevelRes.Add(id, _newpref);
        }
        tempObj = dic_LevelRes[id];
        if (tempObj == null)
        {
            Debug.Log(type + "/" + id + " is null!");
        }
    }

    private void SetLevelOption(LevelOption lo, MSLevelOptionDataModel od)
    {
        lo.version = od.version;
        lo.levelName = od.levelName;
        lo.mapWidth = od.mapWidth;
        lo.mapHeight = od.mapHeight;
    }

    /// <summary>
    /// Loads every .prefab in the folder, taking the name between the last '/' and the extension,
    /// and caches each name once.
    /// </summary>
    private void SetLevelMapData(string _name)
    {
        string[] _ss = System.IO.Directory.GetFiles(GameConst.GetLevelPrefFilePath(_name, true));
        for (int i = 0; i < _ss.Length; i++)
        {
            string[] _ms = _ss[i].Split('/');
            string[] _cs = _ms[_ms.Length - 1].Split('.');
            if (_cs.Length == 2 && _cs[1] == "prefab")
            {
                GameObject _newpref = Resources.Load(GameConst.GetLevelPrefFilePath(_name) + "/" + _cs[0]) as GameObject;
                if (!dic_LevelRes.ContainsKey(_cs[0]))
                {
                    dic_LevelRes.Add(_cs[0], _newpref);
                }
            }
        }
    }

    /// <summary>
    /// Called when the oldest slot has passed: releases its objects and instance for reuse, parks
    /// it in the pool and mounts a new chunk. The t_level argument is replaced by the strip.
    /// </summary>
    public void onSetLevelMoveOver(int index, Transform t_level = null)
    {
        t_level = smallLevelParent;
        // A fish item within 1.6 units of the player along z, or 18 for a non-zero fish level
        // type, is moved into the fish chunk so it is not parked with the slot.
        if (getFishData() && fishLevel)
        {
            float dalta = 1.6f;
            if (getFishData().fishLevelType != 0)
            {
                dalta = 18f;
            }
            if (Mathf.Abs(getFishData().transform.position.z - playerRole.transform.position.z) < dalta)
            {
                getFishData().transform.parent = fishLevel.transform;
            }
        }
        var newLevel = t_level.GetChild(0);
        var level = newLevel.Find("LevelOption");
        var levelData = newLevel.gameObject.GetComponent<LevelOption>();
        var levelLog = newLevel.gameObject.GetComponent<GamingLogLevel>();
        if (level != null)
        {
            var __levelData = level.gameObject.GetComponent<LevelOption>();
            var __levelDataLog = level.gameObject.GetComponent<GamingLogLevel>();
            //关卡内对象;
            for (int i = 0; i < level.childCount; i++)
            {
                // Objects of the chunk become free for the next load's reuse.
                var levelItemLogData = level.GetChild(i).gameObject.GetComponent<GamingLogLevel>();
                if (levelItemLogData)
                {
                    levelItemLogData.IsUsing = false;
                }
            }
            //重置关卡数据;
            if (__levelData && __levelDataLog)
            {
                var levelName = __levelData.levelName;
                var levelId = __levelDataLog._Id;
                resetLevelData(levelId);
                // dic_levelDate is keyed by file name but looked up by the name stored in the file
                // header, so the two must match.
                var newLevelData = dic_levelDate[levelName];
                if (newLevelData.dataList.ContainsKey(levelId))
                {
                    newLevelData.dataList[levelId].IsUsing = false;
                }
                else
                {
                    Debug.LogError("关卡有问题");
                }
            }
            level.parent = ObjPool;
            level.localPosition = Vector3.zero;
            // Special game chunks are also switched off in the pool.
            if (__levelData && __levelData.levelName.Substring(0, 4) == "game")
            {
                level.gameObject.SetActive(false);
            }
        }
        newLevel.parent = ObjPool;
        newLevel.localPosition = Vector3.zero;
        StartCoroutine(createSmallLevel());
    }

    private void resetLevelData(string _levelId)
    {
    }
    //副本多余对象回收机制
    public void DeteleFishFunc()
    {
        IsdeteleFish = false;
    }

    #region 任务系统
    public void initPlayerTaskFcun(List<GameTaskItemData> t_tasklist)
    {
        // Tasks with issum 0 start each run at zero progress; the list is then stored in Global.
        for (int i = 0; i < t_tasklist.Count; i++)
        {
            int taskId = t_tasklist[i].taskId;
            dailytask td = ReadXml.Instance.m_dailytask[taskId];
            if (td.issum == 0)
            {
                t_tasklist[i].usinglongTime = 0f;
                t_tasklist[i].usingTime = 0;
            }
        }
        Global.Instance.getLogGameTaskData = t_tasklist;
    }

    public void setTaskData(int type, int itemId, int condition, int itemcount = 1, float concost = -1)
    {
        // Condition 1 records play time, 4 the score, 2 the collision-free time, 3, 5, 6, 9 and 0
        // item counters, and 8 the fish catches.
        if (condition == 1)
        {
            Global.Instance.getEverygameTaskData.everygameTime = logGamingTime;
        }
        else if (condition == 4)
        {
            Global.Instance.getEverygameTaskData.everygameIntegral = logPlayerIntegralCount;
        }
        else if (condition == 2)
        {
            // Time is the distance since the last collision divided by the move speed, recorded
            // while the stored best is below 3 seconds.
            float interVal = Mathf.Abs(logLevelDisatnce - logbeforcollsion);
            float newTime = interVal / GameDefine.MOVE_SPEED;
            if (logMaxNocollsionTime < 3f)
            {
                logMaxNocollsionTime = newTime;
                Global.Instance.getEverygameTaskData.everygameNoCollision = newTime;
            }
            logbeforcollsion = logLevelDisatnce;
        }
        else if (condition == 3 || condition == 5 || condition == 6 || condition == 9 || condition == 0)
        {
            // Type 1 adds to the item counter; any other type sets it.
            if (type == 1)
            {
                if (Global.Instance.getEverygameTaskData.everygameUseItemTime.ContainsKey(itemId))
                {
                    Global.Instance.getEverygameTaskData.everygameUseItemTime[itemId] += itemcount;
                }
                else
                {
                    Global.Instance.getEverygameTaskData.everygameUseItemTime.Add(itemId, itemcount);
                }
            }
            else
            {
                if (Global.Instance.getEverygameTaskData.everygameUseItemTime.ContainsKey(itemId))
                {
                    Global.Instance.getEverygameTaskData.everygameUseItemTime[itemId] = itemcount;
                }
                else
                {
                    Global.Instance.getEverygameTaskData.everygameUseItemTime.Add(itemId, itemcount);
                }
            }
            // Endless mode refreshes the display of each daily task with the same condition and
            // item. Example: a layered task with 3 saved and 2 this run shows 5.
            if (gameModelType == GameModelType.GameModelType_EndLess)
            {
                for (int i = 0; i < _currentDailyTaskData.taskList.Count; i++)
                {
                    GameTaskItemData newtask = _currentDailyTaskData.taskList[i];

                    if (ReadXml.Instance.m_dailytask.ContainsKey(newtask.taskId))
                    {
                        dailytask td = ReadXml.Instance.m_dailytask[newtask.taskId];
                        //当任务为：集齐某物品时
                        if (condition == 9 && newtask.usinglongTime >= td.task_need)
                        {
                            // A collect task already at its need stops further collection.
                            isStartCollection = false;
                        }
                        if (condition == td.task_condition && itemId == td.task_parameter)
                        {
                            int showNum = 0;
                            if (td.issum == (int)GameTaskIssum.HierarchicalAccumulation)
                            {
                                showNum = (int)newtask.usinglongTime;
                            }
                            showNum += Global.Instance.getEverygameTaskData.everygameUseItemTime[itemId];
                            onSetTaskFunc(showNum, td.task_need, td.task_show, td.dailytask_id, condition);
                        }
                    }
                }
            }
        }
        else if (condition == 8)
        {
            // Fish catches are counted for every mode, but tasks are shown only in endless mode.
            Global.Instance.getEverygameTaskData.everyFishSucessful ++;
            if (gameModelType == GameModelType.GameModelType_EndLess)
            {
                for (int i = 0; i < _currentDailyTaskData.taskList.Count; i++)
                {
                    GameTaskItemData newtask = _currentDailyTaskData.taskList[i];
                    if (ReadXml.Instance.m_dailytask.ContainsKey(newtask.taskId))
                    {
                        dailytask td = ReadXml.Instance.m_dailytask[newtask.taskId];
                        if (condition == td.task_condition)
                        {
                            int showNum = 0;
                            if (td.issum == (int)GameTaskIssum.HierarchicalAccumulation)
                            {
                                showNum = (int)newtask.usinglongTime;
                            }
                            showNum += Global.Instance.getEverygameTaskData.everyFishSucessful;
                            onSetTaskFunc(showNum, td.task_need, td.task_show, td.dailytask_id, -1);
                        }
                    }
                }
            }
        }
    }

    public void onSetTaskFunc(float currentMax, float max, string des, int taskid = -1, int condition = -1)
    {
        // Tasks already finished are not shown. It reads _currentDailyTaskData, which Awake sets
        // only in endless mode.
        for (int i = 0; i < _currentDailyTaskData.taskList.Count; i++)
        {
            if (_currentDailyTaskData.taskList[i].taskId == taskid && _currentDailyTaskData.taskList[i].IsGoOver)
            {
                return;
            }
        }
        gameTaskUIData.onShowTask((int)currentMax, (int)max, des, taskid, condition);
    }

    public void onSetBoxFunc()
    {
        // Item 9002001 is added only while fewer than 4 are held; the shown number is the old
        // count plus one in every case.
        int _havenum = Singleton<ItemSystem>.GetInstance().GetItemData(9002001).m_haveNum;
        if (_havenum < 4)
        {
            Singleton<ItemSystem>.GetInstance().PlusItem(9002001, 1);
        }
        _havenum += 1;
        gameTaskUIData.onShowBox(_havenum);
    }
    #endregion

    #region 钓鱼模块

    /// <summary>
    /// Opens the fish panel and resets it, passing IsOpen on.
    /// </summary>
    public void onInitFishUI(bool IsOpen = true)
    {
        fishUI.SetActive(true);
        //回调角色的动作;
        GamingFishMannger fishmod = fishManngerData;
        fishmod.reSetFishFunc(IsOpen);
    }

    /// <summary>
    /// Does nothing while the fish panel is hidden.
    /// </summary>
    public void pauseFishUI()
    {
        if (!fishUI.activeSelf)
        {
            return;
        }
        GamingFishMannger fishmod = fishManngerData;
        fishmod.pauseFish();
        if (getFishData())
        {
            getFishData().FishIingEffect(false);
        }
    }

    /// <summary>
    /// Resumes the panel with the fish's invisibility state, false when no fish is set.
    /// </summary>
    public void goOnFishUI()
    {
        fishUI.SetActive(true);
        GamingFishMannger fishmod = fishManngerData;
        bool IsInvished = false;
        if (getFishData())
        {
            IsInvished = getFishData().IsOpenInvisible;
            getFishData().FishIingEffect(true);
        }
        fishmod.goOnFish(IsInvished);
    }

    public void onSetInitFishData(GameObject p_t)
    {
        if (p_t != Fish_Obj)
        {
            Fish_Obj = p_t;
        }
    }

    public void StopFishUI()
    {
        if (fishUI)
        {
            GamingFishMannger fishmod = fishManngerData;
            fishmod.stopFish();
            if (getFishData())
            {
                getFishData().FishIingEffect(false);
            }
        }
    }

    public void ShowFishCiTieEffect(bool Ishow)
    {
        playerControl.ShowCitieEffect(Ishow);
    }

    public GameObject Fish_Obj;
    /// <summary>
    /// Returns null and closes the fish text and panel when no fish object is set, so every call
    /// doubles as a cleanup check.
    /// </summary>
    public GamingFishItem getFishData()
    {
        if (Fish_Obj == null)
        {
            textUI.SetActive(false);
            if (fishUI.activeSelf)
            {
                fishUI.SetActive(false);
            }
            return null;
        }
        return Fish_Obj.GetComponent<GamingFishItem>();
    }

    public void onFuncFishScessfull(int fishId, bool IsNewFish)
    {
        Global.Instance.IsGamePause = true;
        fishScessfulUI.SetActive(true);
        fishScessfulUI.GetComponent<GamingFishOver>().OnInitData(fishId, IsNewFish);
    }

    /// <summary>
    /// Shows the fish effect panel and shrinks it away after 2.5 seconds; type 1 on a first fishing
    /// visit opens teaching step 4.
    /// </summary>
    public void onFuncFishEffect(int type)
    {
        FishEffectUI.SetActive(true);
        FishEffectUI.GetComponent<GamingFishEffect>().onInit(type);
        StartCoroutine(detimeFishEffect(2.5f, type));
    }

    private IEnumerator detimeFishEffect(float time, int type)
    {
        yield return new WaitForSeconds(time);
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.easeInQuart);
        args.Add("time", 0.5f);
        args.Add("scale", Vector3.zero);
        iTween.ScaleTo(FishEffectUI.transform.Find("scessful").gameObject, args);
        yield return new WaitForSeconds(0.5f);
        FishEffectUI.SetActive(false);
        if (IsTeachData.IsFirstGoinFish && type == 1)
        {
            onSetTeachFunc(TeachType.TeachStep4);
        }
    }
    //新鱼钓鱼功能调用接口;
    public void FishBallFunc()
    {
        // Adds one second to the fishing timer.
        FishAddTimeFunc(1);
    }
    //新鱼的磁铁功能调用接口;
    public void FishMagnetFunc()
    {
        // Shows the magnet effect and opens the fish magnet when a fish is set.
        ShowFishCiTieEffect(true);
        if (getFishData())
        {
            getFishData().OpenFishMagnetFunc();
        }
    }

    public void FishClickCountFunc(int _count = 0)
    {
        GamingFishMannger fishmod = fishManngerData;
        fishmod.onSetClickCount(_count);
    }

    public void FishAddTimeFunc(float _addtime)
    {
        fishManngerData.onAddTime(_addtime);
    }

    public void FishMagnetClickBox(bool Isshow)
    {
        fishManngerData.onBoxShow(Isshow);
    }

    public void FishBallAtkEffect()
    {
        fishManngerData.FishBallAtkEffect();
    }

    #endregion

    #region 游戏新特效的创建方法
    //特效创建功能;
    public GameObject GetPrefFunc(string prefName, Transform parent)
    {
        // Pools world effects by prefab name: an inactive copy is reused, otherwise a new one is
        // made under parent. Reused copies keep their old parent, and every copy hides itself 1.5
        // seconds after being handed out.
        GameObject tempObj = null;
        if (effectWorldList.ContainsKey(prefName))
        {
            bool IsNew = false;
            for (int i = 0; i < effectWorldList[prefName].Count; i++)
            {
                if (!effectWorldList[prefName][i].activeSelf)
                {
                    tempObj = effectWorldList[prefName][i];
                    IsNew = true;
                    tempObj.SetActive(true);
                    break;
                }
            }
            if (!IsNew)
            {
                tempObj = Instantiate(Resources.Load("modelPref/effect/" + prefName), parent) as GameObject;
                effectWorldList[prefName].Add(tempObj);
            }
        }
        else
        {
            tempObj = Instantiate(Resources.Load("modelPref/effect/" + prefName), parent) as GameObject;
            List<GameObject> newList = new List<GameObject>();
            newList.Add(tempObj);
            effectWorldList.Add(prefName, newList);
        }
        StartCoroutine(deitimeDeteEffect(tempObj));
        return tempObj;
    }

    private IEnumerator deitimeDeteEffect(GameObject p_t)
    {
        yield return new WaitForSeconds(1.5f);
        p_t.SetActive(false);
    }
    #endregion

    public Game_Fish getReadlyDistance()
    {
        return newfishleveldata;
    }
    #region 新钓鱼功能
    public Game_Fish getfishlevelData()
    {
        // Picks a random fish level and records its phase; an empty list gives index 0, which
        // fails the bounds check and returns null.
        System.Random ser = new System.Random();
        int a = ser.Next(0, fishdataList.Count);
        if (a < fishdataList.Count)
        {
            fishSceneId = fishdataList[a].phase_id;
            return fishdataList[a];
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region 新手引导逻辑
    /// <summary>
    /// Level-mode teaching pauses and opens the teach panel; other modes ignore it.
    /// </summary>
    public void onSetTeachFunc(TeachType type)
    {
        if (gameModelType == GameModelType.GameModelType_Level)
        {
            Global.Instance.IsGamePause = true;
            teachUI.SetActive(true);
            teachUI.GetComponent<GamingTeachMannger>().OnSetTeachData(type, NewTeachType.TeachStep0);
        }
    }

    public void detimeOnSetTeachFunc(NewTeachType type1)
    {
        StartCoroutine(_detimeOnsetTeachFunc(type1));
    }
    /// <summary>
    /// Opens the endless teaching step after 0.3 seconds.
    /// </summary>
    public IEnumerator _detimeOnsetTeachFunc(NewTeachType type1)
    {
        yield return new WaitForSeconds(.3f);
        onSetNewTeachFunc(type1);
    }

    /// <summary>
    /// Endless-mode teaching only; it pauses and opens the panel.
    /// </summary>
    public void onSetNewTeachFunc(NewTeachType type1)
    {
        if (gameModelType == GameModelType.GameModelType_EndLess)
        {
            Global.Instance.IsGamePause = true;
            teachUI.SetActive(true);
            teachUI.GetComponent<GamingTeachMannger>().OnSetTeachData(TeachType.TeachStep1, type1);
        }
    }

    /// <summary>
    /// Unpauses and closes the teach panel.
    /// </summary>
    public void OnOverTeachFunc()
    {
        Global.Instance.IsGamePause = false;
        teachUI.SetActive(false);
    }

    #endregion

    #region 角色切换管理器

    /// <summary>
    /// Instantiates the role and boat models from their tables. Skill code "1" sets the revive
    /// count and "4" the coin bonus, then the skill button is set up; the boat sets the water type.
    /// An id missing from a table skips that model.
    /// </summary>
    private void createRoleBoatFunc(Transform roleParent, Transform boatParent)
    {
        if (ReadXml.Instance.m_Role.ContainsKey(roleNameId))
        {
            role data = ReadXml.Instance.m_Role[roleNameId];
            string model = data.role_model;
            GameObject roleobj = Instantiate(Resources.Load("modelPref/Role/" + model), roleParent) as GameObject;
            //角色技能
            string skillFunc = data.role_skill;
            if (skillFunc != "-1")
            {
                string[] _strList = skillFunc.Split(',');
                for (int i = 0; i < _strList.Length; i++)
                {
                    if (_strList[i] == "1")
                    {
                        playReviveCount = data.skill_revive;
                    }
                    else if (_strList[i] == "4")
                    {
                        playAddGoldNum = data.skill_add;
                    }
                }
            }
            onInitRoleSkill(data);
        }
        if (ReadXml.Instance.m_motorboat.ContainsKey(boatNameId))
        {
            motorboat boatData = ReadXml.Instance.m_motorboat[boatNameId];
            string boatmodel = boatData.motorboat_model;
            GameObject boatobj = Instantiate(Resources.Load("modelPref/Role/" + boatmodel), boatParent) as GameObject;
            mortorWaterType = boatData.water_type;
        }
    }

    public void createRoleCoinFunc(int type)
    {
        // Spawns a helper beside the player: types 0 and 1 build a role and boat with an effect,
        // type 1 using the second pack, and type 2 a fish model. The helper AI then takes over;
        // for type 2 no animation is passed.
        bool IsTuPackType = false;
        ToolsRoleAction animation = null;
        GameObject rolecoin = Instantiate(Resources.Load("modelPref/Gear/coinRole"), modelParent) as GameObject;
        var newpackType = TalvenorPackType.TalvenorPackType_One;
        if (type == 0 || type == 1)
        {
            int newrolename = (int)RoBoyRoleType.Role_Rob;
            int newrolemotor = (int)MotorBoyBoatType.Motor_Motorboats3;
            if (type == 1)
            {
                newpackType = TalvenorPackType.TalvenorPackType_Two;
                newrolename = (int)TalvenorBoyRoleType.Role_Talvenor;
                newrolemotor = (int)MotorBoyBoatType.Motor_Motorboats2;
                IsTuPackType = true;
                GameObject newmotorpll = Instantiate(Resources.Load("modelPref/effect/Special_02"), rolecoin.transform) as GameObject;
            }
            else
            {
                GameObject newmotorpll = Instantiate(Resources.Load("modelPref/effect/Special_07"), rolecoin.transform) as GameObject;
            }
            if (ReadXml.Instance.m_Role.ContainsKey(newrolename))
            {
                role data = ReadXml.Instance.m_Role[newrolename];
                string model = data.role_model;
                GameObject roleobj = Instantiate(Resources.Load("modelPref/Role/" + model), rolecoin.transform) as GameObject;
                animation = roleobj.GetComponentInChildren<ToolsRoleAction>();
                animation.Play("Idle3", false);
            }
            if (ReadXml.Instance.m_motorboat.ContainsKey(newrolemotor))
            {
                motorboat boatData = ReadXml.Instance.m_motorboat[newrolemotor];
                string boatmodel = boatData.motorboat_model;
                GameObject boatobj = Instantiate(Resources.Load("modelPref/Role/" + boatmodel), rolecoin.transform) as GameObject;
                mortorWaterType = boatData.water_type;
            }
        }
        else if (type == 2)
        {
            if (ReadXml.Instance.m_fishInfo.ContainsKey(503001))
            {
                aquatic_info data = ReadXml.Instance.m_fishInfo[503001];
                string fishname = data.aquatic_model;
                GameObject fishobj = Instantiate(Resources.Load("modelPref/Fish/" + fishname), rolecoin.transform) as GameObject;
            }
        }

        // Switching the effect off and on restarts it.
        Transform _tempGean = rolecoin.transform.Find("Special_01a");
        if (_tempGean)
        {
            _tempGean.gameObject.SetActive(false);
            _tempGean.gameObject.SetActive(true);
        }
        // Placed at the player's x, y -0.4 and 0.1 behind, at 1.2 scale.
        rolecoin.transform.position = new Vector3(playerRole.transform.position.x, -0.4f, playerRole.transform.position.z - 0.1f);
        rolecoin.transform.localScale = Vector3.one * 1.2f;
        rolecoin.gameObject.AddComponent<RoleCoinAI>().setRoleData(playerRole.transform, type, animation, newpackType, IsTuPackType);
    }

    #endregion

    #region 新技能系统
    public float getRoleSkilTime(RoleSkillType t_type)
    {
        // Returns the bonus seconds for a skill from its level: role levels for fish, double coin
        // and double score, boat levels for magnet, rocket and shield. A skill missing from the
        // table logs and returns 0.
        if (!ReadXml.Instance.m_newabilityLevel.ContainsKey((int)t_type))
        {
            Debug.LogError("数据错误！！");
            return 0;
        }
        int t_level = 0;
        switch (t_type)
        {
            case RoleSkillType.RoleSkillType_Fish:
                t_level = Singleton<RoleSystem>.GetInstance().GetRoleData(roleNameId).role_skillOne_lv;
                break;
            case RoleSkillType.RoleSkillType_DoubleGold:
                t_level = Singleton<RoleSystem>.GetInstance().GetRoleData(roleNameId).role_skillTwo_lv;
                break;
            case RoleSkillType.RoleSkillType_DoubleIntegral:
                t_level = Singleton<RoleSystem>.GetInstance().GetRoleData(roleNameId).role_skillThree_lv;
                break;
            case RoleSkillType.RoleSkillType_Magnet:
                t_level = Singleton<MotorSystem>.GetInstance().GetMotorData(boatNameId).motor_abilityOne_lv;
                break;
            case RoleSkillType.RoleSkillType_Rocket:
                t_level = Singleton<MotorSystem>.GetInstance().GetMotorData(boatNameId).motor_abilityTwo_lv;
                break;
            case RoleSkillType.RoleSkillType_Safe:
                t_level = Singleton<MotorSystem>.GetInstance().GetMotorData(boatNameId).motor_abilityThree_lv;
                break;
        }
        skill_ability_level _data = ReadXml.Instance.m_newabilityLevel[(int)t_type][t_level];
        return _data.ability_parameter;
    }
    #endregion

    #region 加速器
    private bool IsLevelAddSpeed = false;

    #endregion

    #region 成就检查系统

    /// <summary>
    /// Tracks combos: a jump or side hit within the window counts on, and every fifth queues a
    /// banner with the count. Example: five jumps each within 2 seconds of the last queue a banner
    /// at 5, then at 10. Score and CaiHuaPiao types queue at once; other types are ignored.
    /// </summary>
    public void resetScreenEffect(ScreenShowEffectType t_type, int t_count = -1)
    {
        if (t_type == ScreenShowEffectType.Show_Jump)
        {
            if (IsStartLogJump)
            {
                logJumpCount++;
                logJumpTime = 0;
                if (logJumpCount % 5 == 0)
                {
                    AchieveMentData newdata = new AchieveMentData(t_type, logJumpCount);
                    logAchievementList.Add(newdata);
                }
            }
            else
            {
                logJumpCount = 1;
                IsStartLogJump = true;
                logJumpTime = 0;
            }
        }
        else if (t_type == ScreenShowEffectType.Show_Collider)
        {
            if (IsStartLogCollider)
            {
                logColliderCount++;
                logColliderTime = 0;
                if (logColliderCount % 5 == 0)
                {
                    AchieveMentData newdata = new AchieveMentData(t_type, logColliderCount);
                    logAchievementList.Add(newdata);
                }
            }
            else
            {
                logColliderCount = 1;
                IsStartLogCollider = true;
                logColliderTime = 0;
            }
        }
        else if (t_type == ScreenShowEffectType.Show_Integral || t_type == ScreenShowEffectType.Show_CaiHuaPiao)
        {
            AchieveMentData newdata = new AchieveMentData(t_type, t_count);
            logAchievementList.Add(newdata);
        }
    }

    /// <summary>
    /// Opens the banner panel with the type and count.
    /// </summary>
    public void OnStartAchieventFunc(ScreenShowEffectType t_type, int t_count)
    {
        gameAchievementUI.gameObject.SetActive(true);
        gameAchievementUI.OnInintAchievenment(t_type, t_count);
    }

    #endregion

    #region 称号特效;

    //个人分数;
    private bool IsOpenHighScore = false;
    /// <summary>
    /// Ensures the win banner is shown once per run.
    /// </summary>
    private bool IsFristHighScore = false;
    /// <summary>
    /// Set at game over or ranking to stop the rival ticks in Update.
    /// </summary>
    public bool IsStopOtherPlayerScore = false;

    private bool IsCloseingFunc = false;
    public void onOpenHighScoreFunc()
    {
        gameTaskUIData.onOpenHighScore();
    }

    public void onSetHighScoreFunc(int score)
    {
        gameTaskUIData.onSetHighScore(score);

    }

    public void onCloseHighScoreFunc()
    {
        IsCloseingFunc = true;
        gameTaskUIData.onCloseHighScore();
    }

    private IEnumerator detimeclosehighscorefunc()
    {
        yield return new WaitForSeconds(0.5f);
        IsFristHighScore = false;
    }

    /// <summary>
    /// Flags the balloon effect for 2 seconds.
    /// </summary>
    public void QiqiuFunc()
    {
        IsPlayQiQiuEffect = true;
        StartCoroutine(detimeQiQiuFunc());
    }

    private IEnumerator detimeQiQiuFunc()
    {
        yield return new WaitForSeconds(2);
        IsPlayQiQiuEffect = false;
    }
    #endregion

    #region 赛道系统

    /// <summary>
    /// Places a pooled effect at a world point under the effect parent.
    /// </summary>
    public void effectCreate(string effectname, Vector3 _newfishPotion)
    {
        GameObject di_t = GetPrefFunc(effectname, effcctworldparent);
        di_t.transform.position = _newfishPotion;
    }

    /// <summary>
    /// First call loads the scene's chunks and backdrops; later calls begin a tunnel: next scene
    /// id, capped at 3, counters reset, tunnel length 40, rocket cleared and the fade-in started.
    /// </summary>
    public void LoadNewScene(bool IsFrist, string objname, float lopotionx = 0)
    {
        if (!IsFrist)
        {
            if (objname == "suidao01")
            {
                IsfristSuidao = true;
            }
            else
            {
                IsfristSuidao = false;
            }
            // Example: scene 3 stays 3 after another tunnel.
            GetSceneId++;
            if (GetSceneId >= 4)
            {
                GetSceneId = 3;
            }
            SuidaoDistance = 40;
            createSmallCount = 0;
            AllCountLevel = 0;
            levelCount2 = 0;
            m_isGoin = false;
            IsGoInSuiDao = true;
            // Inner distance counting starts from the last score distance.
            LogSuiDaoIninDistance = logbeforedistace;
            IsRocket = false;
            Global.Instance.AddSpeed.rockSpeed = 1;
            logPlayerDistance = 0;
            fishCount = 0;
            Global.Instance.FaderIn(this, "MeshGoInScene");
            // Pooled chunk objects are destroyed after 0.5 seconds; their list entries remain and
            // later test as false.
            StartCoroutine(detimeDestoryObj());
        }
        else
        {
            ChangeNewScene();
        }
    }

    private IEnumerator detimeDestoryObj()
    {
        yield return new WaitForSeconds(0.5f);
        foreach (var item in dic_SmallLevelRes)
        {
            List<GameObject> _tempList = item.Value;
            for (int i = 0; i < _tempList.Count; i++)
            {
                Destroy(_tempList[i]);
            }
        }
    }

    private void ChangeNewScene()
    {
        // Endless mode preloads up to three distinct missions of the new scene, skipping "-1",
        // then loads both backdrops and mounts two chunks.
        if (gameModelType == GameModelType.GameModelType_EndLess)
        {
            loadCount = 0;
            int levelNum = 0;
            sceneCount = 0;
            Dictionary<string, string> dic_newSmallLevelList = new Dictionary<string, string>();
            foreach (var item in ReadXml.Instance.m_GameMission)
            {
                string idvalue = item.Value.level_name;
                if (idvalue == "-1")
                {
                    continue;
                }
                if (GetSceneId == item.Value.scene_id)
                {
                    // The count check runs before each load, so loads stop after three.
                    if (levelNum > 2)
                    {
                        break;
                    }
                    if (dic_newSmallLevelList.ContainsKey(idvalue))
                    {
                        continue;
                    }
                    else
                    {
                        dic_newSmallLevelList.Add(idvalue, idvalue);
                    }
                    StartCoroutine(LoadMapStart(idvalue, true));
                    levelNum++;
                }
            }
        }
        StartCoroutine(LoadMapStart("Scene_0" + GetSceneId.ToString() + "_1", true));
        StartCoroutine(LoadMapStart("Scene_0" + GetSceneId.ToString() + "_2", true));
        for (int i = 0; i < 2; i++)
        {
            string begin_id = "item_02";
            if (passLevelList.Count > 1)
            {
                begin_id = passLevelList[i];
            }
            StartCoroutine(createSmallLevel(begin_id));
        }
    }

    /// <summary>
    /// Fade-in callback: pauses and builds the new scene behind the tunnel.
    /// </summary>
    private void MeshGoInScene()
    {
        Global.Instance.FadeCallback();
        Global.Instance.IsGamePause = true;
        StartCoroutine(deitmegoinScene());
    }

    /// <summary>
    /// Parks every slot, waits a frame, moves the player into the tunnel, builds the new scene,
    /// waits for the backdrop and two chunks, then fades out and unpauses.
    /// </summary>
    private IEnumerator deitmegoinScene()
    {
        List<Transform> _tramsformlist = new List<Transform>();
        for (int i = 0; i < smallLevelParent.childCount; i++)
        {
            _tramsformlist.Add(smallLevelParent.GetChild(i));
        }
        for (int i = 0; i < _tramsformlist.Count; i++)
        {
            _tramsformlist[i].parent = ObjPool;
            _tramsformlist[i].localPosition = Vector3.zero;
        }
        // The frame wait lets the reparenting settle before the player's z is reset.
        yield return new WaitForEndOfFrame();
        playerControl.ReSetPlayerZ();
        PlayerPotionData();
        ChangeNewScene();
        yield return new WaitUntil(() => { return levelIdRes.ContainsKey("Scene_0" + GetSceneId.ToString() + "_2"); });
        yield return new WaitUntil(() => { return smallLevelParent.childCount >= 2; });
        Global.Instance.FaderOut(this, "deitmegoinScene1", 0.5f);
        Global.Instance.IsGamePause = false;
    }

    private void deitmegoinScene1()
    {
        Global.Instance.FadeCallback();
    }

    private void MeshGoOutScene()
    {
        StartCoroutine(deitmegooutScene());
    }

    private IEnumerator deitmegooutScene()
    {
        yield return new WaitForSeconds(0.2f);
        PlayerPotionSuidaoReset();
        Global.Instance.IsGamePause = false;
        Global.Instance.FaderOut(this, "deitmegooutScene1", 0.5f);
    }

    private void deitmegooutScene1()
    {
        Global.Instance.FadeCallback();
        IsGoInSuiDao = false;
    }

    private void PlayerPotionData()
    {
        // The tunnel sits 90 units to the side; player, water and camera are shifted together and
        // the chosen tunnel is placed at the player's z.
        playerRole.transform.position = new Vector3(90, playerRole.transform.position.y, playerRole.transform.position.z);
        WaterParent.position = new Vector3(WaterParent.position.x + 90, WaterParent.position.y, WaterParent.position.z);
        Camera.main.transform.position = new Vector3(playerRole.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
        if (IsfristSuidao)
        {
            firstsuidao.position = new Vector3(firstsuidao.position.x, firstsuidao.position.y, playerRole.transform.position.z);
        }
        else
        {
            secondsuidao.position = new Vector3(firstsuidao.position.x, firstsuidao.position.y, playerRole.transform.position.z);
        }
        Camera.main.GetComponent<CameraSmoothFollow>().SetCameraGoInSuidao();
    }

    private void PlayerPotionSuidaoReset()
    {
        // Puts the player back at x 2, z -5.29, shifts the water back by 90, returns the tunnel to
        // its start and resets the player's movement index.
        playerRole.transform.position = new Vector3(2f, playerRole.transform.position.y, -5.29f);
        WaterParent.position = new Vector3(WaterParent.position.x - 90, WaterParent.position.y, 0);
        Camera.main.transform.position = new Vector3(playerRole.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
        if (IsfristSuidao)
        {
            firstsuidao.localPosition = Vector3.zero;
        }
        else
        {
            secondsuidao.localPosition = Vector3.zero;
        }
        playerControl.ReSetMoveIndex();
        Camera.main.GetComponent<CameraSmoothFollow>().SetCameraGoOutSuidao();
    }
    #endregion

    //紧急加速器
    #region 紧急加速器按钮管理

    public void UpdateEnergyCB(float _addnum = 0)
    {
        // Adds energy through the energy bar.
        gameenergyMannger.updataEnergy(_addnum);
    }

    /// <summary>
    /// Grants a rocket as if one were picked up.
    /// </summary>
    public void getRockFunc()
    {
        setColliderData(TypeGamingProp.Prop_Rocket, null);
    }

    public void enengyButtonShow(bool _isshow)
    {
        gameenergyMannger.ShowButtonFunc(_isshow);
    }

    public void setEnergyRock(bool _Isrock)
    {
        IsEnergyRock = _Isrock;
    }

    /// <summary>
    /// Floating score text that rises 2 and moves 2 forward in 0.5 seconds, destroyed after 0.6
    /// seconds.
    /// </summary>
    public void create3DWenZi(GameObject p_parent, int p_score)
    {
        GameObject create3DScoreObj = Instantiate(Resources.Load("modelPref/Prop/3dwenzi"), modelParent) as GameObject;
        TextMesh dwText = create3DScoreObj.GetComponent<TextMesh>();
        dwText.text = "+" + p_score.ToString();
        create3DScoreObj.transform.position = p_parent.transform.position;
        float potion_Y = create3DScoreObj.transform.position.y;
        float potion_Z = create3DScoreObj.transform.position.z;
        Hashtable args = new Hashtable();
        args.Add("easeType", iTween.EaseType.linear);
        args.Add("time", 0.5f);
        args.Add("position", new Vector3(create3DScoreObj.transform.position.x, potion_Y + 2, potion_Z + 2));
        iTween.MoveTo(create3DScoreObj, args);
        DestroyObject(create3DScoreObj, 0.6F);
        StartCoroutine(detimeScoreFunc(create3DScoreObj.transform.position));
    }

    private IEnumerator detimeScoreFunc(Vector3 m_potion)
    {
        //获取当前UI相对坐标，转变特效;
        GameObject t_effect = Tools.AddGameEffect("effect_jifen", Camera.main.transform);
        // The effect's tween end is computed from its position under the camera, so it flies
        // toward the score label; after 0.7 seconds the label pulses and bursts for 1 second.
        Vector3 _newlopotion1 = t_effect.transform.parent.localPosition;
        t_effect.transform.position = m_potion;
        Vector3 _newlopotion2 = t_effect.transform.localPosition;
        Vector2 _newlopotion3 = new Vector3(_newlopotion2.x + _newlopotion1.x, _newlopotion2.y + _newlopotion1.y);
        t_effect.GetComponentInChildren<TweenPosition>().to = new Vector3(2.08f - _newlopotion3.x, 7.56f, 0);
        yield return new WaitForSeconds(0.7f);
        scoreTweenPlay.Play(true);
        effect_socre.SetActive(true);
        DestroyObject(t_effect, 0.1f);
        yield return new WaitForSeconds(1f);
        effect_socre.SetActive(false);
    }

    //加速器点击确认方法
    public void BtEnergyCB(GameObject p_t)
    {
        // Each press restarts a 3-second boost and climbs the ladder. Example: factor 1 becomes
        // 1.8, then 2.2, then 2.4; further presses add nothing until Update resets it 3 seconds
        // after the last press.
        AudioManager.Instance.Play(AudioType.clickButton);
        button_Energy.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(detimeHideButton());
        button_Energy.GetComponent<UIPlayTween>().Play(true);
        IsOpenEnenrgy = false;
        OpenEnergyTime = 0;
        logEnergyTime = 0;
        IsOpenLogEnergy = true;
        IsRocket = true;
        //重置特效;
        if (t_startaddspeed != null)
        {
            // A running boost is stopped, and its effect closed if the next step uses a different
            // one.
            StopCoroutine(t_startaddspeed);
            if (logbeforAddSpeedType != addSpeedType)
            {
                playerControl.OpenAddSpeedEffect(false, false, logbeforAddSpeedType);
            }
        }
        logbeforAddSpeedType = addSpeedType;
        playerControl.OpenAddSpeedEffect(true, false, addSpeedType);
        //此处累加速度;
        if (addspeedIndex < 3)
        {
            t_EnergyAddSpeed += t_AddQiaoSpeedList[addSpeedType];
            Global.Instance.AddSpeed.qiaoSpeed = t_EnergyAddSpeed;
            Global.Instance.AddSpeed.SetTotalAddSpeed();
            addspeedIndex++;
        }
        if (addSpeedType < 2)
        {
            addSpeedType++;
        }
        if (Global.Instance.getIsGoInTeachLevel)
        {
            if (teachUI.activeSelf)
            {
                OnOverTeachFunc();
            }
        }
        // The new boost timer keeps IsRocket set while it runs.
        t_startaddspeed = StartCoroutine(detimeStartEnergyAddSpeed());
    }

    private IEnumerator detimeHideButton()
    {
        yield return new WaitForSeconds(0.3f);
        button_Energy.SetActive(false);
    }

    /// <summary>
    /// Ends the boost: closes its effect and puts the boost speed back to 1.
    /// </summary>
    private IEnumerator detimeStartEnergyAddSpeed()
    {
        yield return new WaitForSeconds(3f);
        playerControl.OpenAddSpeedEffect(false, false, logbeforAddSpeedType);
        Global.Instance.AddSpeed.qiaoSpeed = 1;
        Global.Instance.AddSpeed.SetTotalAddSpeed();
        t_startaddspeed = null;
        if (coroutineRock == null)
        {
            IsRocket = false;
        }
        playerControl.resetAddSpeedEffect();
    }

    public void onOpenEnergyFunc()
    {
        // Endless mode only, and not while paused; in the teaching run the first two openings show
        // steps 7 and 9.
        if (gameModelType != GameModelType.GameModelType_EndLess)
        {
            return;
        }
        if (Global.Instance.IsGamePause)
        {
            return;
        }
        if (Global.Instance.getIsGoInTeachLevel)
        {
            if (!getNewTeachData.IsOverThirdStep)
            {
                getNewTeachData.IsOverThirdStep = true;
                detimeOnSetTeachFunc(NewTeachType.TeachStep7);
            }
            else if (!getNewTeachData.IsOverFivethStep)
            {
                getNewTeachData.IsOverFivethStep = true;
                detimeOnSetTeachFunc(NewTeachType.TeachStep9);
            }
        }
        // Update hides the button one second later if it is not pressed.
        OpenEnergyTime = 0;
        IsOpenEnenrgy = true;
        button_Energy.SetActive(true);
        button_Energy.GetComponent<BoxCollider>().enabled = true;
        onSetButtonEnergyPotion();
        button_Energy.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().material.color = new Color(1, 1, 1, 1);
        button_Energy.transform.localScale = Vector3.one;//TweenScale 动画会缩小;
    }

    public void onSetButtonEnergyPotion()
    {
        Vector2 viewPo = playerControl.transform.position;
        Vector3 screenPo = Camera.main.WorldToScreenPoint(viewPo);
    }
    #endregion

    #region 金豆豆礼包系统
    //金豆豆大礼包需求;

    //开启按钮;
    private TalvenorPackType t_packtype = TalvenorPackType.TalvenorPackType_None;
    private Coroutine _detimebuyTalvenorPack;

    private void onClickTalvenorPack(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick();
        ui_BuyTalvenorPack.gameObject.SetActive(true);
        ui_BuyTalvenorPack.onInitTalvenorPack(t_packtype);
        Global.Instance.IsGamePause = true;
    }

    /// <summary>
    /// Shows the pack button with its type's sprite for 20 seconds; a new call restarts the timer.
    /// </summary>
    public void onOpenTalvenorPack(bool _isenable, TalvenorPackType t_type)
    {
        t_packtype = t_type;
        buttonTalvenorPack.SetActive(_isenable);
        if (_isenable)
        {
            string newSpriteName = string.Empty;
            if (t_type == TalvenorPackType.TalvenorPackType_One)
            {
                newSpriteName = "tompack1";
            }
            else if (t_type == TalvenorPackType.TalvenorPackType_Two)
            {
                newSpriteName = "tompack2";
            }
            UISprite _tempSprite = buttonTalvenorPack.GetComponentInChildren<UISprite>();
            _tempSprite.spriteName = newSpriteName;
            _tempSprite.MakePixelPerfect();
            if (_detimebuyTalvenorPack != null)
            {
                StopCoroutine(_detimebuyTalvenorPack);
                _detimebuyTalvenorPack = null;
            }
            _detimebuyTalvenorPack = StartCoroutine(deitmeonSetTalvenorPack());
        }
    }

    private IEnumerator deitmeonSetTalvenorPack()
    {
        yield return new WaitForSeconds(20f);
        buttonTalvenorPack.SetActive(false);
    }

    /// <summary>
    /// Unlocks the pack's role and boat once, records the purchase and shows the reward panel.
    /// </summary>
    public void buyTalvenorPack1Scuessful()
    {
        int rolename1 = (int)RoBoyRoleType.Role_Rob;
        int motorname = (int)MotorBoyBoatType.Motor_Motorboats3;
        Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(rolename1);
        Singleton<MotorSystem>.GetInstance().OpenMotorOnOnce(motorname);
        //记录开启了礼包
        GamePrefs.setPrefData(GamePrefs.IsPlayerBuyTalvenorPack1, 1);
        buttonTalvenorPack.SetActive(false);
        getModelFunc(rolename1, motorname);
    }

    public void buyTalvenorPack2Scuessful()
    {
        int rolename2 = (int)TalvenorBoyRoleType.Role_Talvenor;
        int motorname = (int)MotorBoyBoatType.Motor_Motorboats2;
        Singleton<RoleSystem>.GetInstance().OpenRoleOnOnce(rolename2);
        Singleton<MotorSystem>.GetInstance().OpenMotorOnOnce(motorname);
        //记录开启了礼包
        GamePrefs.setPrefData(GamePrefs.IsPlayerBuyTalvenorPack2, 1);
        buttonTalvenorPack.SetActive(false);
        getModelFunc(rolename2, motorname);
    }

    /// <summary>
    /// Closes the pack panel and unpauses.
    /// </summary>
    public void buyTalvenorPackFailed()
    {
        onCloseTalvenorPack();
    }

    private void onCloseTalvenorPack()
    {
        ui_BuyTalvenorPack.gameObject.SetActive(false);
        Global.Instance.IsGamePause = false;
    }

    /// <summary>
    /// Pauses and shows the reward panel.
    /// </summary>
    public void getModelFunc(int heroname, int motorname)
    {
        Global.Instance.IsGamePause = true;
        ui_GetModel.gameObject.SetActive(true);
        ui_GetModel.OnInitGetModel(heroname, motorname);
    }

    #endregion

    #region 胜利退出按钮
    public void onOpenWinExitButton()
    {
        buttonWinExit.SetActive(true);
    }

    /// <summary>
    /// Pauses and shows the over screen.
    /// </summary>
    private void onClickWinExit(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick();
        Global.Instance.IsGamePause = true;
        GoInOverUI();
    }
    #endregion

    #region 技能系统Role系统
    /// <summary>
    /// After 0.5 seconds a trial role shows its banner.
    /// </summary>
    private IEnumerator detimeInitRoleSkill()
    {
        yield return new WaitForSeconds(0.5f);
        if (roleTryPlayType == RoleTryPlayType.TeGongTalvenor)
        {
            OnStartAchieventFunc(ScreenShowEffectType.Show_TeGongTalvenor, 0);
        }
        else if (roleTryPlayType == RoleTryPlayType.ShanGuangAnJiLa)
        {
            OnStartAchieventFunc(ScreenShowEffectType.Show_ShanGuangAnJiLa, 0);
        }
    }

    //初始化技能按钮
    private void onInitRoleSkill(role _roleData)
    {
        // Rocket, magnet and shield skills show the button with their icon and start the cooldown
        // from 0; -1 hides it.
        if (_roleData.role_gameskill == -1)
        {
            buttonRoleSkill.SetActive(false);
        }
        else if (_roleData.role_gameskill == (int)RoleSkillType.RoleSkillType_Rocket)
        {
            buttonRoleSkill.SetActive(true);
            spRoleSkill.spriteName = "prop_7";
            IsStartSkillTime = true;
            spRoleSkillTime.fillAmount = 0;
            roleSkillType = (int)RoleSkillType.RoleSkillType_Rocket;
            onSetButtonSprite(false);
        }
        else if (_roleData.role_gameskill == (int)RoleSkillType.RoleSkillType_Magnet)
        {
            buttonRoleSkill.SetActive(true);
            spRoleSkill.spriteName = "prop_6";
            IsStartSkillTime = true;
            spRoleSkillTime.fillAmount = 0;
            roleSkillType = (int)RoleSkillType.RoleSkillType_Magnet;
            onSetButtonSprite(false);
        }
        else if (_roleData.role_gameskill == (int)RoleSkillType.RoleSkillType_Safe)
        {
            buttonRoleSkill.SetActive(true);
            spRoleSkill.spriteName = "prop_8";
            IsStartSkillTime = true;
            spRoleSkillTime.fillAmount = 0;
            roleSkillType = (int)RoleSkillType.RoleSkillType_Safe;
            onSetButtonSprite(false);
        }
    }

    private bool IsRoleSkill = false;
    /// <summary>
    /// Restarts the cooldown once a skill-granted effect ends.
    /// </summary>
    private void resetSkillTime()
    {
        IsStartSkillTime = true;
        getSkillTime = 0;
        IsRoleSkill = false;
        onSetButtonSprite(false);
    }

    /// <summary>
    /// Marks the next effect as skill-granted and fires it.
    /// </summary>
    private void onClickRoleSkill(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick();
        IsRoleSkill = true;
        spRoleSkillTime.fillAmount = 0;
        tweenPlayFunc.GetComponent<TweenScale>().enabled = false;
        tweenPlayFunc.transform.localScale = Vector3.one;
        if (roleSkillType == (int)RoleSkillType.RoleSkillType_Rocket)
        {
            setRockCB();
        }
        else if (roleSkillType == (int)RoleSkillType.RoleSkillType_Magnet)
        {
            setMagnetCB();
        }
        else if ((int)roleSkillType == (int)RoleSkillType.RoleSkillType_Safe)
        {
            setSafetyCB();
        }
    }

    /// <summary>
    /// Ready shows full opacity and enables the button; cooling shows 0.4 and disables it.
    /// </summary>
    private void onSetButtonSprite(bool IsStartOpen)
    {
        if (IsStartOpen)
        {
            spRoleSkillTime.alpha = 1;
            spRoleSkill.alpha = 1;
        }
        else
        {
            spRoleSkillTime.alpha = 0.4f;
            spRoleSkill.alpha = 0.4f;
        }
        buttonRoleSkill.GetComponent<UIButton>().isEnabled = IsStartOpen;
    }

    #endregion

    #region 购买金币界面管理器;

    /// <summary>
    /// 初始化购买金币管理器;
    /// </summary>;
    public void PaySelectInit(PayUIData m_data)
    {
        // Opens the pay panel with its data.
        PayUI.gameObject.SetActive(true);
        PayUI.onInitPayUI(m_data);
    }

    #endregion

    #region 文本提示管理器
    /// <summary>
    /// Opens the text tip with its callback.
    /// </summary>
    public void InitTextTishi(string des, SystemTools.VoidCallBack m_func)
    {
        textTishiUI.gameObject.SetActive(true);
        textTishiUI.onInit(des, m_func);
    }

    #endregion

    #region 新手引导逻辑实现

    /// <summary>
    /// Pauses and opens the current lesson at this step.
    /// </summary>
    public void onSetTeachFunc(int t_index)
    {
        Global.Instance.IsGamePause = true;
        teachUI.SetActive(true);
        teachUI.GetComponent<GamingTeachMannger>().OnSetTeachData(getLevelTeachType, t_index);
    }

    //设置新手指引;
    private void levelTeachFunc(int newdistance)
    {
        // Steps each lesson by distance ranges, and the last step marks it done. Example for
        // lesson 1: 30 to 39 shows step 0, 40 to 114 step 1, 115 or more step 2.
        if (getLevelTeachType == LevelTeachType.TeacheLevel1 && !getNewTeachData.IsOverLevelTeach1)
        {
            if (newdistance >= 30 && newdistance < 40 && getLevelTeachIndex == 0)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex++;
            }
            else if (newdistance >= 40 && newdistance < 115 && getLevelTeachIndex == 1)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex++;
            }
            else if (newdistance >= 115 && getLevelTeachIndex == 2)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex = 0;
                getNewTeachData.IsOverLevelTeach1 = true;
            }
        }
        else if (getLevelTeachType == LevelTeachType.TeacheLevel2 && !getNewTeachData.IsOverLevelTeach2)
        {
            if (newdistance >= 20 && newdistance < 35 && getLevelTeachIndex == 0)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex++;
            }
            else if (newdistance >= 35 & newdistance < 100 && getLevelTeachIndex == 1)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex++;
            }
            else if (newdistance >= 100 && getLevelTeachIndex == 2)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex = 0;
                getNewTeachData.IsOverLevelTeach2 = true;
            }
        }
        else if (getLevelTeachType == LevelTeachType.TeacheLevel4 && !getNewTeachData.IsOverLevelTeach4)
        {
            if (newdistance >= 22 && newdistance < 50 && getLevelTeachIndex == 0)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex++;
            }
            else if (newdistance >= 50 && getLevelTeachIndex == 1)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex = 0;
                getNewTeachData.IsOverLevelTeach4 = true;
            }
        }
        else if (getLevelTeachType == LevelTeachType.TeacheLevel5 && !getNewTeachData.IsOverLevelTeach5)
        {
            if (newdistance >= 20 && getLevelTeachIndex == 0)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex = 0;
                getNewTeachData.IsOverLevelTeach5 = true;
            }
        }
        else if (getLevelTeachType == LevelTeachType.TeacheLevel7 && !getNewTeachData.IsOverLevelTeach7)
        {
            if (newdistance >= 30 && newdistance < 85 && getLevelTeachIndex == 0)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex++;
            }
            else if (newdistance >= 85 && getLevelTeachIndex == 1)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex = 0;
                getNewTeachData.IsOverLevelTeach7 = true;
            }
        }
        else if (getLevelTeachType == LevelTeachType.TeacheLevel8 && !getNewTeachData.IsOverLevelTeach8)
        {
            if (newdistance >= 30 && getLevelTeachIndex == 0)
            {
                onSetTeachFunc(getLevelTeachIndex);
                getLevelTeachIndex = 0;
                getNewTeachData.IsOverLevelTeach8 = true;
            }
        }
    }

    #endregion
}
