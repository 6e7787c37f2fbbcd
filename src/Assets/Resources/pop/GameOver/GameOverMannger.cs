/*
 * Drives the end-of-game results popup. Awake caches the widget tree under UIValue/aftertask and
 * UIValue/beforetask, and the public InitData chooses between a task-panel view and a results
 * view, rebuilds the three task slots, saves progress and credits gold. The results view plays a
 * chain: an optional ranking panel, then Update counts up the score, then the level gold, then the
 * role bonus gold, and each stage hands over through a coroutine that raises the next IsStartStep
 * flag. startOverFunc then reveals the role model, the level-mode rewards and the exit buttons.
 * currentValue and t_smallTime are shared by every count-up and by the countdown, so only one of
 * them may run at a time.
 */
using UnityEngine;
using System.Collections;
using FairyGUI;
using System.Collections.Generic;

/// <summary>
/// Lives on the popup root and expects children named bg and UIValue, plus a roleModel assigned in
/// the inspector to host the role preview.
/// </summary>
public class GameOverMannger : MonoBehaviour {

    private UIButton buttonResetGame;
    private UIButton buttonBackMenu;
    private UILabel laDiamondPrice;
    private UILabel laPlayerGoldPrice;
    private UILabel laScoreNum;

    private LabelMannger scoreList;
    private UISprite spScoreTime;
    private GameObject laGlodNum;
    private UILabel laTaskVlaue;
    private UIGrid taskList;
    private UIGrid beforetaskList;
    private GameObject taskUI;
    private GameObject taskOverUI;
    private Transform taskListParent;
    private GameObject scoreBgObj;
    private UISprite spDaoJiShi;
    private UIPlayTween tweenDaojishi;
    private LabelMannger labelTime;
    private GameObject ButtonGoon;
    private GameObject buttonSpik;
    private GameObject interEffect;
    private GameObject goldEffect;
    /// <summary>
    /// How many steps each count-up shows. Counters start AddNum below their target, so a score of
    /// 100 counts from 70 to 100, while a score of 20 counts from 0 to 20.
    /// </summary>
    private int AddNum = 30;
    /// <summary>
    /// True when InitData shows the challenge tasks of the current adventure level instead of the
    /// saved daily tasks.
    /// </summary>
    private bool IsBefore = false;
    /// <summary>
    /// Gates the countdown in Update. detimeDaojishi clears it after the last step.
    /// </summary>
    private bool IsStartDaoJiShi = false;
    private Transform t_tranform;
    private Transform m_tranform;

    /// <summary>
    /// Update checks these three stages in this order through an else-if chain, so at most one
    /// counts per frame. Each finishing coroutine raises the next flag.
    /// </summary>
    bool IsStartStep1 = false;
    bool IsStartStep2 = false;
    bool IsStartStep3 = false;
    /// <summary>
    /// These are the count-up targets: the run's score and level gold read in OnEnable, and the
    /// role bonus gold set in DetimeGoldAddOver.
    /// </summary>
    int LogHighScore;
    int LogHighGold;
    int LogHighRoleAddGold;
    private int _currentvalue;
    /// <summary>
    /// Shared counter for every count-up stage. Each stage resets it to its own starting value
    /// before counting.
    /// </summary>
    private int currentValue
    {
        set 
        {
            _currentvalue = value;
        }

        get 
        {
            return _currentvalue;
        }
    }
    private UISprite taskbg;
    private UIPlayTween _tweenPlayScore;
    private GameObject _smallScoreBg;
    private UIPlayTween _tweenPlayGold;
    private GameObject lightObj;
    public GameObject roleModel;
    private ToolsRoleAction _newaction;
    private int diffentValue;
    /// <summary>
    /// Set after the first outcome animation ends. From then on Update replays detimeactimefunc
    /// every 3 seconds.
    /// </summary>
    private bool IsPlayAction = false;
    private UILabel laAddGold;
    private role roleData;
    private LabelMannger levelGoldNum;
    private LabelMannger roleAddGoldNum;
    private Transform transJiaHao;
    private UIPlayTween _tweenGoldNum;
    private UIPlayTween _tweenAddGoldNum;
    private GameObject effect_zhiPianObj;
    private GameObject xinJiLu_Obj;
    private GameObject task_passLevel;
    private Transform passlevelParent;
    private Transform lightStar;

    private Transform lightStar1;
    /// <summary>
    /// Completed task count, added to by InitData and used for the map record and the star
    /// animations. InitData adds to it and does not clear it.
    /// </summary>
    private int starCount = 0;
    /// <summary>
    /// Copy of InitData's IsTask. addDailyTask1 uses it to pick the grid for challenge items.
    /// </summary>
    private bool IsTaskUI = false;
    private UILabel Latitle;
    private GameObject taskList_before;
    private GameObject taskList_after;
    /// <summary>
    /// Collects the tasks that are cumulative or already met in this run. addDailyTask and
    /// addDailyTask1 fill it.
    /// </summary>
    private List<GameTaskItemData> t_tasklist1 = new List<GameTaskItemData>();
    private GameObject AdventureResetGame;
    private GameObject AdventureGoOnGame;
    /// <summary>
    /// Rank held before detimeStartRandInit refreshes the rank data. A value of 0 counts as having
    /// no earlier rank.
    /// </summary>
    private int playerBeforeRank = 0;
    private GamingOverRand _rankMannger;
    private GameObject level_UI;
    private GameObject level_ChuiZi;
    private GameObject ChuiZi_Effect;
    private GameObject level_Light;
    private GameObject levelFish_UI;
    private UITexture level_Fish;
    private GameObject fish_effect;

    private GameObject level_Fish_Di;

    private GameObject levelResult_UI;
    private GameObject levelResult_win;
    private GameObject levelResult_failed;
    private GameObject levelTask_UI;
    private UITexture levelTask_task1;
    private GameObject levelTask_effect;
    /// <summary>
    /// A value of -1 means the level has no fish panel. onSetLevelModelFunc treats id 0 differently
    /// from the other ids.
    /// </summary>
    private int levelFishId = -1;
    /// <summary>
    /// Role bonus gold for this run: playAddGoldNum times LogHighGold. It is forced to 0 for
    /// challenge runs.
    /// </summary>
    private int newAddvalue = 0;
    /// <summary>
    /// Decided by onSetLevelModelFunc. It selects the win or fail animations and result panels.
    /// </summary>
    private bool IsLevelModelPass = false;
    private bool IsPlayGoldEffect = false;
    /// <summary>
    /// Indices already drawn from the current task group, so the random slots avoid repeats. It is
    /// cleared before each fill of three slots.
    /// </summary>
    private Dictionary<int, int> dailyTaskUsed = new Dictionary<int, int>();
    /// <summary>
    /// One generator shared by all draws, so slots filled in quick succession do not repeat a
    /// time-based seed.
    /// </summary>
    private System.Random dailyTaskRandom = new System.Random();
    void Awake()
    {
        // Every lookup below uses fixed child names. A renamed node makes Find return null, and
        // the following call throws.
        Transform t_mudi = transform.Find("UIValue");
        t_tranform = t_mudi.Find("aftertask");
        m_tranform = t_mudi.Find("beforetask");


        // The normal and adventure button pairs call the same two handlers. OnEnable hides all
        // four buttons, and startOverFunc shows the pair that fits the mode.
        buttonResetGame = t_tranform.Find("ButtoReset").GetComponent<UIButton>();
        UIEventListener.Get(buttonResetGame.gameObject).onClick = onClickResetGame;
        buttonBackMenu = t_tranform.Find("ButtoBack").GetComponent<UIButton>();
        UIEventListener.Get(buttonBackMenu.gameObject).onClick = onClickBackMenu;

        AdventureResetGame = t_tranform.Find("ButtonAdventureReset").gameObject;
        AdventureGoOnGame = t_tranform.Find("ButtonAdventureGoon").gameObject;
        UIEventListener.Get(AdventureResetGame).onClick = onClickResetGame;
        UIEventListener.Get(AdventureGoOnGame).onClick = onClickBackMenu;


        // Countdown sprite and its tween. The tween object is hidden at the end of Awake until
        // Update's countdown shows it.
        spDaoJiShi = t_mudi.Find("daojishi").Find("num").GetComponent<UISprite>();
        tweenDaojishi = t_mudi.Find("daojishi").GetComponent<UIPlayTween>();
         
        laDiamondPrice = t_tranform.Find("diamondPrice").Find("diamondnum").GetComponent<UILabel>();

        scoreBgObj = t_tranform.Find("Score").gameObject;
        // laScoreNum, scoreList and _tweenPlayScore all sit on the same beiNum node.
        laScoreNum = t_tranform.Find("Score").Find("bg").Find("beiNum").GetComponent<UILabel>();
        scoreList = t_tranform.Find("Score").Find("bg").Find("beiNum").GetComponent<LabelMannger>();
        _tweenPlayScore = scoreBgObj.transform.Find("bg").Find("beiNum").GetComponent<UIPlayTween>();

        laGlodNum = t_tranform.Find("Score").Find("GlodNum").gameObject;

        labelTime = t_tranform.Find("Score").Find("bg").Find("time").GetComponent<LabelMannger>();


        laTaskVlaue = t_tranform.Find("task").Find("taskList").Find("num").GetComponent<UILabel>();
        taskbg = t_tranform.Find("task").GetComponent<UISprite>();
        taskList = t_tranform.Find("task").Find("taskList").Find("list").GetComponent<UIGrid>();
        taskUI = t_tranform.Find("task").Find("bgTask").gameObject;
        taskOverUI = t_tranform.Find("task").Find("taskOver").gameObject;
        taskListParent = t_tranform.Find("task").Find("taskList");
        task_passLevel = t_tranform.Find("task").Find("taskpasslevel").gameObject;
        passlevelParent = t_tranform.Find("task").Find("taskpasslevel").Find("list");
        lightStar = t_tranform.Find("task").Find("taskpasslevel").Find("star_light");
        task_passLevel.SetActive(false);
        beforetaskList = m_tranform.Find("list").GetComponent<UIGrid>();

        laPlayerGoldPrice = t_tranform.Find("goldPrice").Find("goldnum").GetComponent<UILabel>();

        Latitle = taskUI.transform.Find("title").GetComponent<UILabel>();
        _smallScoreBg = scoreBgObj.transform.Find("bg").gameObject;
        _tweenPlayGold = scoreBgObj.transform.Find("GlodNum").GetComponent<UIPlayTween>();
        buttonSpik = transform.Find("bg").gameObject;
        // Starts hidden. detimeStartInit reveals it when the score count-up begins.
        _smallScoreBg.SetActive(false);

        ButtonGoon = t_tranform.Find("task").Find("bgTask").Find("ButtoGoon").gameObject;
        UIEventListener.Get(ButtonGoon).onClick = BtGoOnGameCB;
        // Tapping the background calls BtSpik, which jumps the running count-up to its end.
        UIEventListener.Get(buttonSpik).onClick = BtSpik;

        lightObj = scoreBgObj.transform.Find("light").gameObject;
        lightObj.SetActive(false);
        interEffect = t_tranform.Find("Score").Find("bg").Find("intereffect").gameObject;
        interEffect.SetActive(false);

        goldEffect = t_tranform.Find("Score").Find("GlodNum").Find("goldffect").gameObject;
        goldEffect.SetActive(false);
        laAddGold = t_tranform.Find("Score").Find("GlodNum").Find("value").GetComponent<UILabel>();
        levelGoldNum = t_tranform.Find("Score").Find("GlodNum").Find("goldNum").GetComponent<LabelMannger>();
        roleAddGoldNum = t_tranform.Find("Score").Find("GlodNum").Find("addNum").GetComponent<LabelMannger>();
        transJiaHao = t_tranform.Find("Score").Find("GlodNum").Find("jiahao");
        tweenDaojishi.gameObject.SetActive(false);

        _tweenGoldNum = scoreBgObj.transform.Find("GlodNum").Find("goldNum").GetComponent<UIPlayTween>();
        _tweenAddGoldNum = scoreBgObj.transform.Find("GlodNum").Find("addNum").GetComponent<UIPlayTween>();


        effect_zhiPianObj = t_tranform.Find("effect_zhipian").gameObject;
        // Places the paper effect's first child at half the display resolution's height. This uses
        // Screen.currentResolution, not the window size.
        effect_zhiPianObj.transform.GetChild(0).localPosition = new Vector3(0, Screen.currentResolution.height / 2, 0);
        effect_zhiPianObj.SetActive(false);
        xinJiLu_Obj = scoreBgObj.transform.Find("xinjilu").gameObject;
        xinJiLu_Obj.SetActive(false);
        taskList_after = t_tranform.Find("task").Find("taskList").Find("num").gameObject;
        taskList_before = t_tranform.Find("task").Find("taskList").Find("star").gameObject;
        lightStar1 = t_tranform.Find("task").Find("taskList").Find("star").Find("star_light");
        _rankMannger = t_tranform.Find("ranking").GetComponent<GamingOverRand>();


        level_UI = t_tranform.Find("task").Find("levelchuizi").gameObject;
        level_ChuiZi = level_UI.transform.Find("chuizi").gameObject;
        ChuiZi_Effect = level_UI.transform.Find("effect").gameObject;

        levelFish_UI = t_tranform.Find("task").Find("levelfish").gameObject;
        level_Fish = levelFish_UI.transform.Find("fish").GetComponent<UITexture>();


        level_Fish_Di = levelFish_UI.transform.Find("fish_1").gameObject;


        fish_effect = levelFish_UI.transform.Find("fish").gameObject;

        levelResult_UI = t_tranform.Find("task").Find("levelresult").gameObject;
        levelResult_win = levelResult_UI.transform.Find("win").gameObject;
        levelResult_failed = levelResult_UI.transform.Find("failed").gameObject;
        level_Light = levelResult_UI.transform.Find("win").Find("light").gameObject;

        levelTask_UI = t_tranform.Find("task").Find("leveltask").gameObject;
        levelTask_task1 = levelTask_UI.transform.Find("task").GetComponent<UITexture>();
        levelTask_effect = levelTask_UI.transform.Find("effect").gameObject;

        levelTask_UI.SetActive(false);
    }

    void Start()
    {
        // Builds the role preview only when the role id is in the role table. Otherwise roleData
        // stays null, which disables the role bonus in InitData and DetimeGoldAddOver.
        if (ReadXml.Instance.m_Role.ContainsKey(GamingMannger.Instance.roleNameId))
        {
            roleData = ReadXml.Instance.m_Role[GamingMannger.Instance.roleNameId];
            var t_path = roleData.role_model;
            GameObject _newRole = Instantiate(Resources.Load("modelPref/UIRole/" + t_path), roleModel.transform) as GameObject;
            _newaction = roleModel.GetComponentInChildren<ToolsRoleAction>();

            // The model stays hidden until startOverFunc reveals it after the count-ups.
            roleModel.SetActive(false);
        }


        // One-shot tutorial hook. The flag is cleared right after, so the tutorial runs once.
        if (Global.Instance.getIsGoInTeachLevel)
        {
            Singleton<TeachSystem>.GetInstance().FirstGameTeach();
            Global.Instance.getIsGoInTeachLevel = false;
        }
    }

    void OnEnable()
    {
        // Resets the visible state on every opening. Other methods hide this object with
        // SetActive(false) rather than destroy it.
        laGlodNum.SetActive(false);
        buttonBackMenu.gameObject.SetActive(false);
        buttonResetGame.gameObject.SetActive(false);
        AdventureResetGame.SetActive(false);
        AdventureGoOnGame.SetActive(false);
        roleAddGoldNum.gameObject.SetActive(false);
        transJiaHao.gameObject.SetActive(false);
        // The count-up targets come from GamingMannger. InitData also reads LogHighGold, so this
        // must run before InitData.
        LogHighScore = (int)GamingMannger.Instance.logPlayerIntegralCount;
        LogHighGold = (int)GamingMannger.Instance.logLevelGoldCount;
        Global.Instance.getEndlessOverScore = LogHighScore;

        // The score count starts AddNum below the target, e.g. 100 starts at 70. Scores up to 30
        // start at 0.
        currentValue = 0;
        if (LogHighScore - AddNum > 0)
        {
            currentValue = LogHighScore - AddNum;
        }

        // Shows the new-record badge when this run beats the stored high score.
        if (GamingMannger.Instance.logHightInteral < LogHighScore)
        {
            xinJiLu_Obj.SetActive(true);
        }
    }
    /// <summary>
    /// Seconds gathered since the last tick, shared by the countdown and every count-up.
    /// </summary>
    private float t_smallTime;
    /// <summary>
    /// Countdown step from 0 to 3, turned into a sprite name by getStringData.
    /// </summary>
    private float t_bigTime;
    /// <summary>
    /// Seconds since the role animation loop last restarted.
    /// </summary>
    private float t_actionTime;
    /// <summary>
    /// Handle of the pending rank refresh. InitData uses it to start the refresh only once, and
    /// GoOnRankFunc uses it to stop the refresh.
    /// </summary>
    private Coroutine _rankCoroutine;
    void Update()
    {
        // Countdown: each 0.1 s shows the next sprite (3, 2, 1, then GO for steps 0 to 3). At step
        // 3, detimeDaojishi ends the pause and hides the popup.
        if (IsStartDaoJiShi && t_bigTime <= 3)
        {
            if (t_smallTime >= 0.1f)
            {
                t_smallTime = 0;
                tweenDaojishi.gameObject.SetActive(true);
                tweenDaojishi.Play(true);
                if (t_bigTime >= 3)
                {
                    spDaoJiShi.spriteName = getStringData((int)t_bigTime);
                    base.StartCoroutine(detimeDaojishi(true));
                    spDaoJiShi.MakePixelPerfect();
                }
                else
                {
                    spDaoJiShi.spriteName = getStringData((int)t_bigTime);
                    base.StartCoroutine(detimeDaojishi(false));
                    spDaoJiShi.MakePixelPerfect();
                }
                // After GO, t_bigTime becomes 4, and the guard above stops the countdown even
                // before detimeDaojishi clears the flag.
                t_bigTime++;
            }
            t_smallTime += Time.deltaTime;
        }

        // Step 1 counts the score up by at most one per frame, once 0.01 s has gathered. A 30-step
        // count therefore takes at least 30 frames.
        if (IsStartStep1 && currentValue <= LogHighScore)
        {
            if (t_smallTime >= 0.01f)
            {
                scoreList.onSetLabelFunc(currentValue, 5, -1);
                // Equality ends the stage. BtSpik sets currentValue exactly to the target, so a
                // skip still matches here.
                if (currentValue == LogHighScore)
                {
                    IsStartStep1 = false;
                    base.StartCoroutine(DetimeScoreAddOver());
                    return;
                }
                t_smallTime = 0;
                currentValue++;
            }
            t_smallTime += Time.deltaTime;

        }
        else if (IsStartStep2 && currentValue <= LogHighGold && scoreBgObj.activeSelf)
        {
            // First frame of the stage: reveal the gold row at x 0 and start its tween.
            if (!laGlodNum.activeSelf)
            {
                laGlodNum.SetActive(true);
                laGlodNum.transform.localPosition = new Vector3(0, laGlodNum.transform.localPosition.y, laGlodNum.transform.localPosition.z);
                _tweenGoldNum.Play(true);
            }
            if (t_smallTime >= 0.01f)
            {
                levelGoldNum.onSetLabelFunc(currentValue, 5, -1);
                // Half the width of the digits: 25 units per digit child with integer division, so
                // 3 digits give 75 / 2 = 37, times the x scale. The icon moves left by that to
                // stay beside the number.
                float t_number = levelGoldNum.transform.childCount * 25 / 2 * levelGoldNum.transform.localScale.x;
                laGlodNum.transform.GetChild(0).localPosition = new Vector3(-t_number, 0, 0);
                // Uses >= and clamps, so a counter already at or past the target still ends the
                // stage on the exact value.
                if (currentValue >= LogHighGold)
                {
                    IsStartStep2 = false;
                    currentValue = LogHighGold;
                    base.StartCoroutine(DetimeGoldAddOver());
                    goldEffect.SetActive(true);
                    return;
                }
                currentValue++;
                t_smallTime = 0;
            }
            t_smallTime += Time.deltaTime;
        }
        else if (IsStartStep3)
        {
            // First frame: show the plus sign and the bonus label, and restart the shared counter
            // at the bonus minus AddNum, e.g. a bonus of 50 starts at 20, or at 0.
            if (!transJiaHao.gameObject.activeSelf)
            {
                transJiaHao.gameObject.SetActive(true);
                ScaleAnimation.Get(transJiaHao.gameObject);
                roleAddGoldNum.gameObject.SetActive(true);
                _tweenAddGoldNum.Play(true);
                currentValue = 0;
                t_smallTime = 0;
                if (LogHighRoleAddGold - AddNum > 0)
                {
                    currentValue = LogHighRoleAddGold - AddNum;
                }
            }
            if (t_smallTime >= 0.01f)
            {
                roleAddGoldNum.onSetLabelFunc(currentValue, 5, -1);
                // Lays the row out left to right. The plus sign sits 2 units past half the gold
                // width and the bonus label 45 units further. The whole row shifts left by half
                // the bonus width so the pair stays near the centre.
                float t_number = levelGoldNum.transform.childCount * 25 / 2 * levelGoldNum.transform.localScale.x;
                float t_number1 = roleAddGoldNum.transform.childCount * 25 / 2 * roleAddGoldNum.transform.localScale.x;
                transJiaHao.transform.localPosition = new Vector3(t_number + 2, transJiaHao.transform.localPosition.y, transJiaHao.transform.localPosition.z);
                roleAddGoldNum.transform.localPosition = new Vector3(transJiaHao.transform.localPosition.x + 45, roleAddGoldNum.transform.localPosition.y, roleAddGoldNum.transform.localPosition.z);
                laGlodNum.transform.localPosition = new Vector3(-t_number1, laGlodNum.transform.localPosition.y, laGlodNum.transform.localPosition.z);
                if (currentValue == LogHighRoleAddGold)
                {
                    IsStartStep3 = false;

                    // Hands over to startOverFunc for the rest of the results.
                    base.StartCoroutine(startOverFunc());
                    return;
                }
                currentValue++;
                t_smallTime = 0;
            }
            t_smallTime += Time.deltaTime;
        }

        // Runs beside the stages above. It only starts once detimeactimefunc has set IsPlayAction
        // after the first animation.
        if (IsPlayAction)
        {
            if (t_actionTime >= 3f)
            {
                t_actionTime = 0;
                base.StartCoroutine(detimeactimefunc(_newaction));
            }
            t_actionTime += Time.deltaTime;

        }

    }


    /// <summary>
    /// Reverses the countdown tween 0.25 s after each step. On the last step (IsZuiHou) it unpauses
    /// the game, stops the countdown and hides the popup.
    /// </summary>
    private IEnumerator detimeDaojishi(bool IsZuiHou)
    {
        yield return new WaitForSeconds(0.25f);
        tweenDaojishi.Play(false);
        if (IsZuiHou)
        {


            Global.Instance.IsGamePause = false;
            IsStartDaoJiShi = false;
            this.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Maps the countdown step to a sprite name: 0 gives "3", 1 gives "2", 2 gives "1", and 3 or
    /// more gives "GO".
    /// </summary>
    private string getStringData(int _value)
    {
        if (3 - _value > 0)
        {
            return (3 - _value).ToString();
        }
        return "GO";
    }

    /// <summary>
    /// Fills the popup after a run. _isbefore selects challenge tasks over daily tasks, IsTask
    /// shows only the task panel with a continue button, IsPass marks the level as passed, and
    /// _levelfishid names the reward fish or -1. Besides the UI, it reports and saves task progress
    /// and adds the gold to the player's total on every call.
    /// </summary>
    public void InitData(bool _isbefore = false, bool IsTask = false,bool IsPass=false,int _levelfishid=-1)
    {
        IsIsPassLevel = IsPass;
        levelFishId = _levelfishid;

        // Reports run results to GamingMannger's task tracking. The third call passes LogHighGold,
        // which OnEnable sets.
        GamingMannger.Instance.setTaskData(1, -1, 1, 1, -1f);
        GamingMannger.Instance.setTaskData(1, -1, 4, 1, -1f);
        GamingMannger.Instance.setTaskData(2, 102, 3, LogHighGold, -1f);
        
        if (SDKMannger.Instance.getIsOpneForceAD())
        {
            SDKMannger.Instance.onCreateBannerAD();
        }
        if (IsPass)
        {
            GamingMannger.Instance.setTaskData(1, 1, 0, 1, -1f);
        }
       
        laAddGold.text = string.Empty;
        int normalvalue = 1;
        IsBefore = _isbefore;
        IsTaskUI = IsTask;
        // Task-panel view: hides the score panel, price panels and exit buttons, and shows the
        // task list. The title reads three-star tasks for challenges and daily tasks otherwise.
        if (IsTask)
        {
            scoreBgObj.SetActive(false);
            buttonBackMenu.gameObject.SetActive(false);
            buttonResetGame.gameObject.SetActive(false);
            AdventureResetGame.SetActive(false);
            AdventureGoOnGame.SetActive(false);

            taskOverUI.SetActive(false);
            taskUI.SetActive(true);
            ScaleAnimation.Get(taskUI);
            ScaleAnimation.Get(taskListParent.gameObject);
            taskListParent.localPosition = new Vector3(0, 193, 0);
            laPlayerGoldPrice.transform.parent.gameObject.SetActive(false);
            laDiamondPrice.transform.parent.gameObject.SetActive(false);
            if (IsBefore)
            {
                Latitle.text = "三星任务";
                taskList_after.SetActive(false);
                taskList_before.SetActive(true);
            }
            else
            {
                Latitle.text = "每日任务";
                taskList_after.SetActive(true);
                taskList_before.SetActive(false);
            }

        }
        else
        {
            // Results view: silences the background music and the motor sound, shows the gold
            // total, and leaves the start of the count-up to a coroutine.
            AudioManager.Instance.StopBG();
            AudioManager.Instance.BGPichFunc(-2f);

            GamingMannger.Instance.playerControl.StopMotorSound();
            if (IsBefore)
            {
                laPlayerGoldPrice.transform.parent.gameObject.SetActive(true);
                scoreBgObj.SetActive(false);
                ScaleAnimation.Get(task_passLevel);
                task_passLevel.transform.localPosition = Vector3.zero;
                taskUI.SetActive(false);
                taskListParent.gameObject.SetActive(false);
            }
            else
            {
                laPlayerGoldPrice.transform.parent.gameObject.SetActive(true);
                scoreBgObj.SetActive(false);
                taskUI.SetActive(false);
                taskListParent.localPosition = Vector3.zero;
            }

            // Compares this score with the best the rank server holds when online, falling back to
            // this score. Example: server 500 and score 300 counts up at once. Server 200 and
            // score 300 in endless mode refreshes the ranking first through detimeStartRandInit.
            // Other modes count up directly.
            int t_restartScoreCount = LogHighScore;
            if (Application.internetReachability != NetworkReachability.NotReachable
                && RankSystem.Instance.SelfInfo.scores != 0)
                t_restartScoreCount = RankSystem.Instance.SelfInfo.scores;

            if (t_restartScoreCount >= LogHighScore)
            {
                base.StartCoroutine(detimeStartInit());
                Singleton<PlayerInfoSystem>.GetInstance().TopScore = LogHighScore;
            }
            else if ((int)GamingMannger.Instance.gameModelType==(int)GameModelType.GameModelType_Endless)
            {
                playerBeforeRank = RankSystem.Instance.SelfInfo.rank;
                // The handle check prevents a second refresh while one is still pending.
                if (_rankCoroutine == null)
                    _rankCoroutine = base.StartCoroutine(detimeStartRandInit());
                Singleton<PlayerInfoSystem>.GetInstance().TopScore = LogHighScore;
 
            }
            else
            {
                base.StartCoroutine(detimeStartInit());
            }
        }

        // Adventure runs report finish or fail to analytics here. Level runs settle pass state and
        // panel layout in onSetLevelModelFunc before the tasks are built.
        if (GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Adventure)
        {
            if (IsPass)
            {
                UMengMannger.Instance.playerFinshLevel(Global.Instance.currentAdventureId);
 
            }
            else
            {
                UMengMannger.Instance.playerFailLevel(Global.Instance.currentAdventureId);
            }

        }
        else if (GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Level)
        {
            onSetLevelModelFunc();
             
        }



        t_tasklist1 = new List<GameTaskItemData>();
        GameTaskData _data = new GameTaskData(); ;
        List<GameTaskItemData> _list = new List<GameTaskItemData>();
        // Folds this run's stats into the activity task pack. It returns early in the task-panel
        // view.
        acvityTaskData(IsTask);

        if (IsBefore)
        {
            // Challenge tasks come from the level's group in m_passLevel. A level without an entry
            // gives an empty list, so all three slots are drawn at random from group 1.
            string t_LevelId = Global.Instance.currentAdventureId;
            List<challengetask> m_list = new List<challengetask>();
            if (ReadXml.Instance.m_passLevel.ContainsKey(t_LevelId))
            {

                normalvalue = ReadXml.Instance.m_passLevel[t_LevelId].challengetask_groupid;
                m_list = ReadXml.Instance.m_challengetask1[normalvalue];
            }

            List<GameTaskItemData> list = new List<GameTaskItemData>();
            _data = new GameTaskData();
            for (int i = 0; i < m_list.Count; i++)
            {
                challengetask t_data = m_list[i];
                GameTaskItemData t_taskItem = new GameTaskItemData();
                t_taskItem.taskId = t_data.challengetask_id;
                list.Add(t_taskItem);
            }
            _list = list;
        }
        else
        {
            // Daily tasks come from the JSON saved in PlayerPrefs. Without it the list is empty
            // and the group defaults to 1.
            if (PlayerPrefs.HasKey(GamePrefs.playertaskdata))
            {
                _data = Tools.JsonToObject<GameTaskData>(GamePrefs.getPrefString(GamePrefs.playertaskdata));
                _list = _data.taskList;
                normalvalue = _data.currentTaskGround;
            }
        }

        bool t_isComOver = true;

        int t_starCount = 0;
        // Folds this run's stats into each task's progress by task type. Time always replaces. The
        // other types replace when issum is 0 and add when it is 1. Example: a cumulative fish
        // task at 3 with 2 fish caught this run becomes 5.
        for (int i = 0; i < _list.Count; i++)
        {
            int t_condition;
            int t_issum;
            int t_needNum;
            int t_itemId;
            if (IsBefore)
            {
                challengetask t_data = ReadXml.Instance.m_challengetask[_list[i].taskId];
                t_condition = t_data.task_condition;
                t_issum = t_data.issum;
                t_needNum = t_data.task_need;
                t_itemId = t_data.task_itemid;
            }
            else
            {
                dailytask t_data = ReadXml.Instance.m_dailytask[_list[i].taskId];
                t_condition = t_data.task_condition;
                t_issum = t_data.issum;
                t_needNum = t_data.task_need;
                t_itemId = t_data.task_parameter;
            }

            int t_condition1 = t_condition;
            if (t_condition1 == (int)TaskType.TaskType_Time)
            {
                _list[i].usinglongTime = Global.Instance.getEverygameTaskData.everygameTime;
            }
            else if (t_condition1 == (int)TaskType.TaskType_NoImpact)
            {
                if (t_issum == 0)
                {
                    _list[i].usinglongTime = Global.Instance.getEverygameTaskData.everygameNoCollision;
                }
                else
                {
                    _list[i].usinglongTime += Global.Instance.getEverygameTaskData.everygameNoCollision;
                }
            }
            else if ((t_condition1 == (int)TaskType.TaskType_UseItem_0) 
                    || (t_condition1 == (int)TaskType.TaskType_UseItem_1) 
                    || (t_condition1 == (int)TaskType.TaskType_UseItem_2) 
                    || (t_condition1 == (int)TaskType.TaskType_UseItem_3)
                    || (t_condition1 == (int)TaskType.TaskType_UseItem)  )
            {
                float t_useItem = 0;
                if (Global.Instance.getEverygameTaskData.everygameUseItemTime.ContainsKey(t_itemId))
                {
                    t_useItem = Global.Instance.getEverygameTaskData.everygameUseItemTime[t_itemId];
                }

                if (t_issum == 0)
                {
                    _list[i].usinglongTime = t_useItem;
                }
                else
                {
                    _list[i].usinglongTime += t_useItem;
                }
            }
            else if (t_condition1 == (int)TaskType.TaskType_IntegralCount)
            {
                if (t_issum == 0)
                {
                    _list[i].usinglongTime = Global.Instance.getEverygameTaskData.everygameIntegral;
                }
                else
                {
                    _list[i].usinglongTime += Global.Instance.getEverygameTaskData.everygameIntegral;
                }
            }
            else if (t_condition1 == (int)TaskType.TaskType_CollectFish)
            {
                if (t_issum == 0)
                {
                    _list[i].usinglongTime = Global.Instance.getEverygameTaskData.everyFishSucessful;
                }
                else
                {
                    _list[i].usinglongTime += Global.Instance.getEverygameTaskData.everyFishSucessful;
                }
            }
            // IsOverCurrentTask forces every task's progress to 30000, which completes any task
            // whose need is at most that.
            if (Global.Instance.IsOverCurrentTask)
            {
                _list[i].usinglongTime = 30 * 1000;
            }
            bool t_isOver = false;
            // A task already marked done stays done, with its progress pinned to the need.
            // Otherwise it completes when progress reaches the need. Each completion adds one star
            // to both counters.
            if (_list[i].IsGoOver)
            {
                _list[i].IsGoOver = true;
                _list[i].usinglongTime = t_needNum;
                t_isOver = true;
                t_starCount++;
                starCount++;
            }
            else if (_list[i].usinglongTime >= t_needNum)
            {
                _list[i].IsGoOver = true;
                t_isOver = true;
                t_starCount++;
                starCount++;
            }
            else
            {
                _list[i].IsGoOver = false;
                t_isOver = false;
            }
            t_isComOver = t_isOver && t_isComOver;

        }

        bool t_isTaskOverPass = false;


        // Resets the gold label to 0 and writes the run time label before anything is shown.
        levelGoldNum.onSetLabelFunc(0, 5, -1);
        GamingMannger.Instance.frushTimeFunc(GamingMannger.Instance.GetLogGamingNum, labelTime);

        Transform t_parent = taskList.transform;

        // The updated list goes back into _data so the save below stores this run's progress.
        _data.taskList = _list;

        if (IsTask)
        {
            taskListParent.gameObject.SetActive(true);
            // In the task-panel view the challenge stars are shown at once, without animation.
            if(IsBefore)
                setLevelStarFunc1(starCount);

        }
        else
        {
            taskListParent.gameObject.SetActive(false);

            if (IsBefore)
            {
                // Records the star count and pass state on the map for the results view of a
                // challenge run.
                Singleton<MapSystem>.GetInstance().SetMapData(Global.Instance.currentAdventureId, starCount, IsPass);
            }
        }


        if (IsBefore)
        {
            // With no stars and no delay, setLevelStarFunc hides every star at once. startOverFunc
            // later lights them one per second.
            base.StartCoroutine(setLevelStarFunc(0, 0f));
            task_passLevel.gameObject.SetActive(false);
            dailyTaskUsed.Clear();
            // Always fills three slots. A missing task entry gets a random task, and an existing
            // child of the task grid is reused before a new item is created.
            for (int i = 0; i < 3; i++)
            {
                GameTaskItemData _itemdata = null;
                if (i <= _list.Count - 1)
                {
                    _itemdata = _list[i];
                }

                if (i <= t_parent.childCount - 1)
                {
                    GamingTaskItem t_ItemEnd = t_parent.GetChild(i).GetComponent<GamingTaskItem>();
                   
                    addDailyTask1(normalvalue, _itemdata, i, t_isTaskOverPass, t_ItemEnd);
                }
                else
                {
                    addDailyTask1(normalvalue, _itemdata, i, t_isTaskOverPass);
                }
            }

            newAddvalue = 0;
            passlevelParent.GetComponent<UIGrid>().repositionNow = true;
        }
        else
        {
            dailyTaskUsed.Clear();
            for (int i = 0; i < 3; i++)
            {
                GameTaskItemData _itemdata = null;
                if (i <= _list.Count - 1)
                {
                    _itemdata = _list[i];
                }

                if (i <= t_parent.childCount - 1)
                {
                    GamingTaskItem t_ItemEnd = t_parent.GetChild(i).GetComponent<GamingTaskItem>();
                    addDailyTask(normalvalue, _itemdata, i, t_isTaskOverPass, t_ItemEnd);
                }
                else
                {
                    addDailyTask(normalvalue, _itemdata, i, t_isTaskOverPass);
                }

            }
            // Shows which task group of the day is active, out of the number of groups in
            // m_dailyTaskList.
            laTaskVlaue.text = "今日第(" + normalvalue + "/" + ReadXml.Instance.m_dailyTaskList.Count + ")组任务";

            if (roleData != null)
            {
                // Bonus equals playAddGoldNum times LogHighGold, truncated, e.g. 0.2 times 47 is
                // 9.4, giving 9. DetimeGoldAddOver computes the same value for the count-up.
                newAddvalue = (int)(GamingMannger.Instance.playAddGoldNum * LogHighGold);
            }

            if ((int)GamingMannger.Instance.gameModelType == (int)GameModelType.GameModelType_Endless)
            {
                // Only endless runs save the daily task progress.
                GamePrefs.setPrefData(GamePrefs.playertaskdata, Tools.ObjectToJson(_data));
            }
            taskList.repositionNow = true;
        }
        // Adds the level gold and the role bonus to the player's total before the count-up shows
        // them, then refreshes both price labels.
        if (Singleton<ItemSystem>.GetInstance() != null)
        {
            laDiamondPrice.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
            Singleton<ItemSystem>.GetInstance().GoldCount += LogHighGold;
            Singleton<ItemSystem>.GetInstance().GoldCount += newAddvalue;

            laPlayerGoldPrice.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
        }

        // Clears the per-run stats, except after the task-panel view in non-endless modes, where
        // they are kept.
        if ((int)GamingMannger.Instance.gameModelType == (int)GameModelType.GameModelType_Endless)
        {
            Global.Instance.getEverygameTaskData.Resetdata();
        }
        else
        {
            if (!IsTask)
            {
                Global.Instance.getEverygameTaskData.Resetdata();
            }
        }
    }

    /// <summary>
    /// Fills one daily task slot. A null t_taskdata draws a random task from group groundId,
    /// redrawing indices in dailyTaskUsed until all but one of the group's indices are used.
    /// Otherwise the task config is looked up by id. The task joins t_tasklist1 when cumulative or
    /// already met, then binds to a reused or new GamingTaskItem, which is reset when
    /// IsresetTaskItem is set.
    /// </summary>
    private void addDailyTask(int groundId, GameTaskItemData t_taskdata, int index,bool IsresetTaskItem,GamingTaskItem t_item = null)
    {
        dailytask t_data = null;

        if (t_taskdata == null)
        {


            List<dailytask> m_list = ReadXml.Instance.m_dailyTaskList[groundId];
            System.Random aandom = dailyTaskRandom;
            int xdxd = aandom.Next(0, m_list.Count - 1);

            t_data = m_list[xdxd];

            while (dailyTaskUsed.ContainsKey(xdxd) && dailyTaskUsed.Count < m_list.Count - 1)
            {
                xdxd = aandom.Next(0, m_list.Count - 1);

                t_data = m_list[xdxd];
            }

            // Records the draw so that later slots in the same fill skip this index.
            dailyTaskUsed[xdxd] = xdxd;

            t_data = m_list[xdxd];
            t_taskdata = new GameTaskItemData();
            t_taskdata.taskId = t_data.dailytask_id;
            t_taskdata.IsGoOver = false;
        }
        else
        {
            t_data = ReadXml.Instance.m_dailytask[t_taskdata.taskId];
        }

        if (t_data.issum == 1 || (t_data.issum == 0 && t_taskdata.usinglongTime >= t_data.task_need))
        {
            t_tasklist1.Add(t_taskdata);
        }

        Transform t_parent = taskList.transform;

        if (t_item == null)
        {
            t_item = GamingTaskItem.createGamingTaskItem(t_parent);
        }
 
        if (IsBefore)
        {
            t_item.onSetGamingTask(t_taskdata, t_data);
        }
        else
        {
            t_item.onSetGamingTask(t_taskdata, t_data);
        }
        if (IsresetTaskItem)
        {
            t_item.ResetTaskItemData();
        }
        t_taskdata = null;
    }
    /// <summary>
    /// Same as addDailyTask, but for challenge tasks from m_challengetask1 and m_challengetask. The
    /// item goes under the task grid in the task-panel view and under the pass-level grid
    /// otherwise.
    /// </summary>
    private void addDailyTask1(int groundId, GameTaskItemData t_taskdata, int index, bool IsresetTaskItem, GamingTaskItem t_item = null)
    {
        challengetask t_data = null;

        if (t_taskdata == null)
        {
            List<challengetask> m_list = ReadXml.Instance.m_challengetask1[groundId];
            System.Random aandom = dailyTaskRandom;
            int xdxd = aandom.Next(0, m_list.Count - 1);

            t_data = m_list[xdxd];

            while (dailyTaskUsed.ContainsKey(xdxd) && dailyTaskUsed.Count < m_list.Count - 1)
            {
                xdxd = aandom.Next(0, m_list.Count - 1);

                t_data = m_list[xdxd];
            }

            dailyTaskUsed[xdxd] = xdxd;

            t_data = m_list[xdxd];
            t_taskdata = new GameTaskItemData();
            t_taskdata.taskId = t_data.challengetask_id;
            t_taskdata.IsGoOver = false;
        }
        else
        {
            t_data = ReadXml.Instance.m_challengetask[t_taskdata.taskId];
        }

        if (t_data.issum == 1 || (t_data.issum == 0 && t_taskdata.usinglongTime >= t_data.task_need))
        {
            t_tasklist1.Add(t_taskdata);
        }
        Transform t_parent=null;
        if (IsTaskUI)
        {
            t_parent = taskList.transform;

        }
        else
        {
            t_parent = passlevelParent;
        }

        if (t_item == null)
        {
            t_item = GamingTaskItem.createGamingTaskItem(t_parent);
        }
        else
        {
            // A reused item moves to the chosen grid. Unity keeps the world scale when
            // reparenting, so the local scale is set back to one.
            t_item.transform.parent = t_parent;
            t_item.transform.localScale = Vector3.one;
        }

        t_item.onSetGamingTask(t_taskdata, t_data);
        if (IsresetTaskItem)
        {
            t_item.ResetTaskItemData();
        }
        t_taskdata = null;
    }

    /// <summary>
    /// Adds this run's stats to the saved activity task pack and writes the pack back to
    /// PlayerPrefs. Nothing happens when the pack has timed out or is finished, or in the
    /// task-panel view.
    /// </summary>
    private void acvityTaskData(bool IstaskUI)
    {
        logAcivityData _acitvityData = Tools.getLogAcivity();
        if (_acitvityData.logtaskpackdata.IsTimeOut || IstaskUI || _acitvityData.logtaskpackdata.IsOverTask)
        {
            return;
        }
        // Keys are copied first, so the dictionary's values can be rewritten while looping over
        // the copy.
        List<int> _listkey = new List<int>();
        foreach (KeyValuePair<int, int> pair in _acitvityData.logtaskpackdata.takslist)
        {
            _listkey.Add(pair.Key);    
        }
        for (int i = 0; i < _listkey.Count;i++ )
        {
            float t_time = _acitvityData.logtaskpackdata.takslist[_listkey[i]];
            // Keys missing from m_dailytask keep their stored value. Item-use tasks always add,
            // whatever issum says. The other types follow the replace or add rule used in
            // InitData.
            if (ReadXml.Instance.m_dailytask.ContainsKey(_listkey[i]))
            {
                dailytask t_data = ReadXml.Instance.m_dailytask[_listkey[i]];
                int t_condition = t_data.task_condition;
                int t_parameter = t_data.task_parameter;
                if (t_condition == (int)TaskType.TaskType_Time)
                {
             
                    if (t_data.issum == 0)
                    {
                        t_time = Global.Instance.getEverygameTaskData.everygameTime;
                    }
                    else
                    {
                        t_time += Global.Instance.getEverygameTaskData.everygameTime;
                    }
                }
                else if (t_condition == (int)TaskType.TaskType_NoImpact)
                {
                    if (t_data.issum == 0)
                    {
                        t_time = Global.Instance.getEverygameTaskData.everygameNoCollision;
                    }
                    else
                    {
                        t_time += Global.Instance.getEverygameTaskData.everygameNoCollision;
                    }
                }
                else if ((t_condition == (int)TaskType.TaskType_UseItem_0)
                        || (t_condition == (int)TaskType.TaskType_UseItem_1)
                        || (t_condition == (int)TaskType.TaskType_UseItem_2)
                        || (t_condition == (int)TaskType.TaskType_UseItem_3)
                        || (t_condition == (int)TaskType.TaskType_UseItem))
                {
                    int t_useItem = 0;
                    if (Global.Instance.getEverygameTaskData.everygameUseItemTime.ContainsKey(t_parameter))
                    {
                        t_useItem = Global.Instance.getEverygameTaskData.everygameUseItemTime[t_parameter];
                    }

                    t_time += t_useItem;
                }
                else if (t_condition == (int)TaskType.TaskType_IntegralCount)
                {
                    if (t_data.issum == 0)
                    {
                        t_time = Global.Instance.getEverygameTaskData.everygameIntegral;
                    }
                    else
                    {
                        t_time += Global.Instance.getEverygameTaskData.everygameIntegral;
                    }
                }
                else if (t_condition == (int)TaskType.TaskType_CollectFish)
                {
                    if (t_data.issum == 0)
                    {
                        t_time = Global.Instance.getEverygameTaskData.everyFishSucessful;
                    }
                    else
                    {
                        t_time += Global.Instance.getEverygameTaskData.everyFishSucessful;
                    }
                }
                // Stored as an int, so any fractional progress is dropped.
                _acitvityData.logtaskpackdata.takslist[_listkey[i]] = (int)t_time;
            }
        }
        PlayerPrefs.SetString(GamePrefs.playeracivitydata, Tools.ObjectToJson(_acitvityData));
    }



    //重新开始
    private void onClickResetGame(GameObject p_t)
    {
        // Shared by the normal and adventure restart buttons. gameOverCB is skipped when no
        // GamingMannger exists, but the pause flag is still cleared.
        AudioManager.Instance.playButtonClick();
        if (GamingMannger.Instance)
        {
            GamingMannger.Instance.gameOverCB();
        }
        Global.Instance.IsGamePause = false;
    }
    //回到首页
    private void onClickBackMenu(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick();
  
        // Clears the pause before leaving, then drops the level-task mode flag after
        // onFuncExitGame.
        Global.Instance.IsGamePause = false;
        GamingMannger.Instance.onFuncExitGame();
        Global.Instance.getIsLevelTaskModel = false;
    }

    /// <summary>
    /// Ends step 1. It reverses the score tween, shows the effect, and waits 0.6 s. Then it starts
    /// step 2 with the counter at LogHighGold minus AddNum (or 0) and the tick timer cleared.
    /// </summary>
    private IEnumerator DetimeScoreAddOver()
    {
        _tweenPlayScore.Play(false);
        interEffect.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        
        yield return new WaitForSeconds(0.1f);
        currentValue = 0;
        t_smallTime = 0;
        if (LogHighGold - AddNum > 0)
        {
            currentValue = LogHighGold - AddNum;
        }
        IsStartStep2 = true;
    }

    /// <summary>
    /// Ends step 2. After 0.5 s it re-centres the gold icon and works out the role bonus. Challenge
    /// runs, and runs without a role or bonus, go straight to startOverFunc. Otherwise step 3
    /// counts the bonus.
    /// </summary>
    private IEnumerator DetimeGoldAddOver()
    {
        _tweenGoldNum.Play(false);
        yield return new WaitForSeconds(0.5f);
        float t_number = levelGoldNum.transform.childCount * 25 / 2 * levelGoldNum.transform.localScale.x;
        laGlodNum.transform.GetChild(0).localPosition = new Vector3(-t_number, 0, 0);
        if (roleData != null)
        {
            newAddvalue = (int)(GamingMannger.Instance.playAddGoldNum * LogHighGold);
            if (newAddvalue > 0)
            {
                // LogHighRoleAddGold only changes for a positive bonus.
                LogHighRoleAddGold = newAddvalue;
            }
        }
        if (IsBefore)
            newAddvalue = 0;
        if (newAddvalue <= 0)
        {
            base.StartCoroutine(startOverFunc());
        }
        else
        {
            IsStartStep3 = true;

        }

    }
    /// <summary>
    /// Final reveal. It settles the gold row, shows the paper effect and the role model, slides the
    /// score panel, and shows the task-over panel. In level mode it then plays the hammer, fish or
    /// level-task reward and the win or fail result. Last, it shows the buttons that fit the mode.
    /// The waits between steps set the pacing.
    /// </summary>
    private IEnumerator startOverFunc()
    {
 
        if (LogHighRoleAddGold > 0)
        {
            _tweenAddGoldNum.Play(false);
        }

        yield return new WaitForSeconds(0.5f);
        if (LogHighRoleAddGold > 0)
        {
            float t_number1 = roleAddGoldNum.transform.childCount * 25 / 2 * roleAddGoldNum.transform.localScale.x;
            laGlodNum.transform.localPosition = new Vector3(-t_number1, laGlodNum.transform.localPosition.y, laGlodNum.transform.localPosition.z);
        }
        effect_zhiPianObj.SetActive(true);

        // The role appears only when the score panel is up and the model is still hidden, so a
        // second pass does not restart it.
        if (scoreBgObj.activeSelf && !roleModel.activeSelf)
        {
            roleModel.SetActive(true);

            if (!IsLevelModelPass)
            {
                _newaction.Play("faild", false);
            }
            else
            {
                _newaction.Play("Idle1", false);
            }
            StartCoroutine(detimeactimefunc(_newaction));
        }

        yield return new WaitForSeconds(1.5f);
        scoreBgObj.GetComponent<UIPlayTween>().Play(true);
        yield return new WaitForSeconds(0.2f);
        taskOverUI.SetActive(true);
        ScaleAnimation.Get(taskOverUI);

        if (GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Level)
        {
            taskListParent.gameObject.SetActive(false);

            // The hammer panel is skipped in level-task mode. The hammer strike plays only with
            // the pass key and a passed level.
            if(!Global.Instance.getIsLevelTaskModel)
                level_UI.SetActive(true);

            if (levelFishId!=-1)
            {
                levelFish_UI.SetActive(true);
            }

            if (GamingMannger.Instance.IsGetLevelPassKey && IsIsPassLevel)
            {
                if(!Global.Instance.getIsLevelTaskModel)
                {
                   yield return new WaitForSeconds(0.2f);
                    level_ChuiZi.SetActive(true);
                }
                
                yield return new WaitForSeconds(0.8f);
                ChuiZi_Effect.SetActive(true);
                AudioManager.Instance.Play(248);
            }

            // A fish listed in m_fishInfo has its texture loaded by model name from
            // Resources/fishTexture. Otherwise a passed level-task run shows the icon for task
            // type 1, 2 or 3.
            if (ReadXml.Instance.m_fishInfo.ContainsKey(levelFishId))
            {
                yield return new WaitForSeconds(0.2f);
                aquatic_info _fishdata = ReadXml.Instance.m_fishInfo[levelFishId];
                level_Fish.mainTexture = Resources.Load("fishTexture/" + _fishdata.aquatic_model) as Texture;
                level_Fish.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.8f);
                fish_effect.SetActive(true);
                AudioManager.Instance.Play(248);
            }
            else if (Global.Instance.getIsLevelTaskModel && IsLevelModelPass)
            {
                yield return new WaitForSeconds(0.2f);
                string _textName = string.Empty;
                if (Global.Instance.getLevelTaskType == 1)
                {
                    _textName = "LevelTask_Hp";
                }
                else if (Global.Instance.getLevelTaskType == 2)
                {
                    _textName = "LevelTask_Coin";
                }
                else if (Global.Instance.getLevelTaskType == 3)
                {
                    _textName = "LevelTask_Diamond";
                }
                Debug.LogError("进入任务模式>" + _textName);
                levelTask_task1.mainTexture = Resources.Load("fishTexture/" + _textName) as Texture;
                levelTask_task1.MakePixelPerfect();
                levelTask_UI.SetActive(true);
                AudioManager.Instance.Play(248);
                yield return new WaitForSeconds(0.8f);
                levelTask_effect.SetActive(true);
            }

            yield return new WaitForSeconds(0.2f);
            // PassLevel on the player info is skipped in level-task mode. Both outcomes are
            // reported to analytics.
            if (IsLevelModelPass)
            {
                levelResult_win.SetActive(true);

                if (!Global.Instance.getIsLevelTaskModel)
                    Singleton<PlayerInfoSystem>.GetInstance().PassLevel();

                UMengMannger.Instance.playerFinshLevel(Global.Instance.currentAdventureId);
                yield return new WaitForSeconds(0.6f);
                AudioManager.Instance.Play(247);
            }
            else
            {
               

                UMengMannger.Instance.playerFailLevel(Global.Instance.currentAdventureId);
                levelResult_failed.SetActive(true);
                AudioManager.Instance.Play(240);
            }

            yield return new WaitForSeconds(0.2f);
            level_Light.SetActive(true);
        }

        // Challenge runs in level mode get only the back button. Other challenge runs light their
        // stars one per second and show the adventure button pair. Daily runs show the task list
        // and the back button.
        if (IsBefore)
        {
            if (GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Level)
            {
                buttonBackMenu.gameObject.SetActive(true);
            }
            else
            {
                task_passLevel.gameObject.SetActive(true);

                base.StartCoroutine(setLevelStarFunc(starCount, 1f));
                AdventureResetGame.SetActive(true);
                AdventureGoOnGame.SetActive(true);
            }
        }
        else
        {
            taskListParent.gameObject.SetActive(true);
            ScaleAnimation.Get(taskListParent.gameObject);
            buttonBackMenu.gameObject.SetActive(true);

        }

        yield return new WaitForSeconds(0.5f);


    }

    private void BtSpik(GameObject p_t)
    {
        // Jumps the running count-up to its target. The next Update tick sees the match and hands
        // over to the next stage. It does nothing between stages.
        if (IsStartStep1)
        {
            currentValue = LogHighScore;
        }
        else if (IsStartStep2)
        {
            currentValue = LogHighGold;
        }
        else if (IsStartStep3)
        {
            currentValue = LogHighRoleAddGold;

        }
    }

    private void BtGoOnGameCB(GameObject p_t)
    {
        // Continue button of the task-panel view. It resumes play through GamingMannger, closes
        // the banner that InitData may have opened, and hides the popup.
        AudioManager.Instance.playButtonClick();
        GamingMannger.Instance.onFuncGoOnGame();
        SDKMannger.Instance.onCloseBannerAD();
        this.gameObject.SetActive(false);

    }


    private IEnumerator detimeStartInit()
    {
        // Opens the score panel 0.3 s after the call. About 0.3 s later it plays the count sound,
        // starts step 1 and plays its tween.
        yield return new WaitForSeconds(0.3f);
        scoreBgObj.SetActive(true);
        _smallScoreBg.SetActive(true);
        ScaleAnimation.Get(_smallScoreBg);
        yield return new WaitForSeconds(0.3f);
        AudioManager.Instance.Play(112);
        IsStartStep1 = true;
        _tweenPlayScore.Play(true);
    }


    private IEnumerator detimeStartRandInit()
    {
        // Requests rank data for 0 to 99 when online, then waits a fixed 3 s for it. A better rank
        // (a lower number) or no earlier rank opens the ranking panel while online. Otherwise, or
        // when offline, the score count-up starts directly.
        yield return new WaitForSeconds(1f);
        if (Application.internetReachability != NetworkReachability.NotReachable)
            RankSystem.Instance.GetRankData(0, 99);
        yield return new WaitForSeconds(3f);
        // Cleared before deciding, so GoOnRankFunc will not stop this coroutine while it is still
        // running.
        _rankCoroutine = null;

        if (RankSystem.Instance.SelfInfo.rank < playerBeforeRank 
            ||playerBeforeRank==0)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                GoOnRankFunc();
                yield break;
            }

        }
        base.StartCoroutine(detimeStartInit());
    }

    public void GoOnRankFunc()
    {
        // Returns when the score panel is already up, so a started count-up is never interrupted.
        // It also stops a pending detimeStartRandInit so that coroutine cannot start the count-up
        // too. GoonOverUI later closes the panel and continues.
        if (scoreBgObj.activeSelf)
        {
            return;
        }

        if(_rankCoroutine!=null)
        {
            StopCoroutine(_rankCoroutine);
            _rankCoroutine = null;
        }
        AudioManager.Instance.Play(222);
        _rankMannger.gameObject.SetActive(true);
        ScaleAnimation.Get(_rankMannger.gameObject);
        _rankMannger.onInitRank(playerBeforeRank, RankSystem.Instance.SelfInfo.rank);
    }

    public void GoonOverUI()
    {
        // Closes the ranking panel and starts the score count-up.
        _rankMannger.gameObject.SetActive(false);
        base.StartCoroutine(detimeStartInit());
    }



    private IEnumerator detimeactimefunc(ToolsRoleAction _aciton)
    {
        // Plays the role's outcome animation 0.6 s after the call, then returns to Idle1 once it
        // ends. Level mode picks Win or faild by IsLevelModelPass, while every other mode plays
        // Win. The win sound plays only before IsPlayAction is set, and after that Update calls
        // this again every 3 s.
        yield return new WaitForSeconds(0.6f);
        if (GamingMannger.Instance.gameModelType == GameModelType.GameModelType_Level)
        {
            if (IsLevelModelPass)
            {
                if (!IsPlayAction)
                {
                    AudioManager.Instance.Play(roleData.effect_win);
                }
                _aciton.Play("Win", false);
                if (!lightObj.activeSelf)
                {
                    lightObj.SetActive(true);
                }
                yield return new WaitUntil(() => { return !_aciton.IsPlaying("Win"); });
                _aciton.Play("Idle1", false);
                if (!IsPlayAction)
                {
                    IsPlayAction = true;
                }
            }
            else
            {
               
                _aciton.Play("faild", false);
                yield return new WaitUntil(() => { return !_aciton.IsPlaying("faild"); });
                _aciton.Play("Idle1", false);
                if (!IsPlayAction)
                {
                    IsPlayAction = true;
                }
            }
        }
        else
        {
            if (!IsPlayAction)
            {
                AudioManager.Instance.Play(roleData.effect_win);
            }
            _aciton.Play("Win", false);
            if (!lightObj.activeSelf)
            {
                lightObj.SetActive(true);
            }
            yield return new WaitUntil(() => { return !_aciton.IsPlaying("Win"); });
            _aciton.Play("Idle1", false);
            if (!IsPlayAction)
            {
                IsPlayAction = true;
            }
        }
    }


    private IEnumerator setLevelStarFunc(int t_count,float t_time)
    {
        // Lights the first t_count stars, each after a wait of t_time, with a sound 0.5 s later;
        // the rest are hidden. Example with 2 stars, t_time 1 and three children: star 1 at 1 s,
        // sound at 1.5 s, star 2 at 2.5 s, sound at 3 s, star 3 hidden.
        int t_index = 0;
        while (t_index < lightStar.childCount)
        {
            if (t_count > t_index)
            {
                yield return new WaitForSeconds(t_time);
                lightStar.GetChild(t_index).gameObject.SetActive(true);
                lightStar.GetChild(t_index).GetChild(0).gameObject.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                AudioManager.Instance.Play(113);
            }
            else
            {
                lightStar.GetChild(t_index).gameObject.SetActive(false);
            }
            t_index++;
        }
    }

    private void setLevelStarFunc1(int t_count)
    {
        // Same star display for lightStar1 in the task-panel view, but all at once and without
        // sound.
        for (int i = 0; i < lightStar1.childCount;i++ )
        {
            if (t_count > i)
            {
                lightStar1.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                lightStar1.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Copy of InitData's IsPass, read by onSetLevelModelFunc and startOverFunc.
    /// </summary>
    private bool IsIsPassLevel=false;

    private void onSetLevelModelFunc()
    {

        // Without a fish (-1), the hammer panel is centred. In level-task mode a fish run hides
        // the hammer and centres the fish. Otherwise hammer and fish sit side by side at x -140
        // and 140. A pass needs the level passed, the pass key outside level-task mode, and a fish
        // id other than 0 when a fish is set.
        if (levelFishId == -1)
        {
            level_UI.transform.localPosition = new Vector3(0, 30, 0);
            if (Global.Instance.getIsLevelTaskModel)
            {
                if (IsIsPassLevel)
                {
                    IsLevelModelPass = true;
                    // A passed level-task run also reports FinishTask to SwimTaskSystem.
                    Singleton<SwimTaskSystem>.GetInstance().FinishTask();
                }
            }
            else if (GamingMannger.Instance.IsGetLevelPassKey && IsIsPassLevel)
            {
                IsLevelModelPass = true;

            }
        }
        else
        {
            if (Global.Instance.getIsLevelTaskModel)
            {
                level_UI.SetActive(false);
                levelFish_UI.transform.localPosition = new Vector3(0, 30, 0);
                if (IsIsPassLevel && levelFishId!=0)
                {
                    IsLevelModelPass = true;
                    Singleton<SwimTaskSystem>.GetInstance().FinishTask();
                }
                // The fish base is hidden for any fish id other than 0.
                if (levelFishId != 0)
                    level_Fish_Di.SetActive(false);
            }
            else
            {
                level_UI.transform.localPosition = new Vector3(-140, 30, 0);
                levelFish_UI.transform.localPosition = new Vector3(140, 0, 0);

                if (GamingMannger.Instance.IsGetLevelPassKey && IsIsPassLevel && levelFishId != 0)
                {
                    IsLevelModelPass = true;
                }

                if (levelFishId != 0)
                    level_Fish_Di.SetActive(false);
            }
        }
    }
}
