/*
 * Holds game-wide state on one object that survives scene loads, and Instance is set in Awake. The
 * state covers the current mode, scene and level flags, activity and task data, speed multipliers
 * and loading-tip counters, all kept as public fields that other code reads and writes. The object
 * also runs a screen fade: FaderIn and FaderOut start a coroutine that moves FadeAlpha to 1 or 0
 * over 0.3 seconds, then invoke a named method on a target. IsFading stays true until that method
 * calls FadeCallback. GameAddSpeed recomputes the product of its four speed factors whenever one
 * of them is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 全局数据(常驻, 从 TGameGate 起)
/// </summary>
public class Global : MonoBehaviour
{
    private static Global instance;

    public static Global Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public bool IsGamePause = false;
    public bool IsFirstGame = true;
    public bool IsFristGoinScene = true;
    //活动任务
    public bool IsTaskTime = false;
    public float getHuoDongTaskTime;
    //测试用: 结算时直接完成当前任务
    public bool IsOverCurrentTask = false;

    //还没有玩过一局时不是排位赛, 主界面不展示结算
    public GameModelType currentGameModelType = GameModelType.GameModelType_Adventure;
    public string currentAdventureId = string.Empty;
    public int CurrentSceneId = 1;
    public int getEndlessOverScore;
    public bool getIsLevelTaskModel;
    public int getLevelTaskType;
    public bool getIsGoInTeachLevel;

    public GameQuality getGameQuality = GameQuality.GameQuality_Good;
    public string getSceneTipName = string.Empty;
    public Vector2 getCurrentScreenSize;

    public GetActivityEventResp getAcivityEventData;
    public List<GameTaskItemData> getLogGameTaskData = new List<GameTaskItemData>();
    public taskUseItemNumData getTotalGameTaskData;
    public EverygameTaskData getEverygameTaskData = new EverygameTaskData();
    public GameAddSpeed AddSpeed = new GameAddSpeed();
    public GamingTipData getGamingTipData = new GamingTipData();

    //是否联网
    public bool GetIsNet
    {
        // True for wifi or carrier data, and false only for NotReachable. It says nothing about
        // whether a server actually answers.
        get { return Application.internetReachability != NetworkReachability.NotReachable; }
    }

    //设置里的画质
    public bool getIsGameQualityGood
    {
        get { return Singleton<SetSystem>.GetInstance().Draw; }
    }

    //切换前的场景
    public string getLogBeforeSceneName
    {
        // Reads the active scene at the moment of the call, so it gives the previous scene only if
        // read before the switch happens.
        get { return SceneManager.GetActiveScene().name; }
    }

    #region 黑屏过渡
    private float m_fadeTime = 0.3f;
    //0 透明, 1 全黑
    public float FadeAlpha;
    //过渡中(直到被调用的方法回调 FadeCallback)
    public bool IsFading;

    //变黑后调用 target 的 methodName
    public void FaderIn(MonoBehaviour target, string methodName)
    {
        // Set before the coroutine starts, so callers see it at once. Only FadeCallback clears it.
        IsFading = true;
        StartCoroutine(Fade(1f, 0f, target, methodName));
    }

    //delay 秒后变亮, 再调用 target 的 methodName
    public void FaderOut(MonoBehaviour target, string methodName, float delay)
    {
        IsFading = true;
        StartCoroutine(Fade(0f, delay, target, methodName));
    }

    //被调用的方法执行完毕
    public void FadeCallback()
    {
        IsFading = false;
    }

    /// <summary>
    /// Starts from the current FadeAlpha, not from a fixed value, so a new fade continues from
    /// wherever the last one stopped. Example: fading 0 to 1 at 0.1 s per frame gives about 0, 0.33
    /// and 0.67, and then exactly 1 after the loop.
    /// </summary>
    private IEnumerator Fade(float alpha, float delay, MonoBehaviour target, string methodName)
    {
        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }
        float _from = FadeAlpha;
        float _time = 0f;
        while (_time < m_fadeTime)
        {
            FadeAlpha = Mathf.Lerp(_from, alpha, _time / m_fadeTime);
            _time += Time.deltaTime;
            yield return null;
        }
        FadeAlpha = alpha;
        // A null or destroyed target skips the callback, and IsFading then stays true.
        if (target)
        {
            target.Invoke(methodName, 0f);
        }
    }
    #endregion
}

/// <summary>
/// 每局的任务统计
/// </summary>
public class EverygameTaskData
{
    public int everyFishSucessful;
    public float everygameIntegral;
    public float everygameNoCollision;
    public float everygameTime;
    //道具ID -> 使用次数
    public Dictionary<int, int> everygameUseItemTime = new Dictionary<int, int>();

    /// <summary>
    /// Clears the dictionary in place, so the same dictionary object is kept.
    /// </summary>
    public void Resetdata()
    {
        everyFishSucessful = 0;
        everygameIntegral = 0;
        everygameNoCollision = 0;
        everygameTime = 0;
        everygameUseItemTime.Clear();
    }
}

/// <summary>
/// 速度倍数: 总速度 = 关卡 * 加速桥 * 火箭 * 加速道具
/// </summary>
public class GameAddSpeed
{
    private float m_levelSpeed = 1f;
    private float m_qiaoSpeed = 1f;
    private float m_rockSpeed = 1f;
    private float m_speedPropSpeed = 1f;
    private float m_totalSpeed = 1f;

    /// <summary>
    /// Every setter recomputes the total, so getTotalAddSpeed never returns a stale product.
    /// Example: level 1.2 and rocket 2, with the others at 1, gives 2.4.
    /// </summary>
    public float levelSpeed
    {
        get { return m_levelSpeed; }
        set { m_levelSpeed = value; SetTotalAddSpeed(); }
    }

    public float qiaoSpeed
    {
        get { return m_qiaoSpeed; }
        set { m_qiaoSpeed = value; SetTotalAddSpeed(); }
    }

    public float rockSpeed
    {
        get { return m_rockSpeed; }
        set { m_rockSpeed = value; SetTotalAddSpeed(); }
    }

    public float speedPropSpeed
    {
        get { return m_speedPropSpeed; }
        set { m_speedPropSpeed = value; SetTotalAddSpeed(); }
    }

    public float getTotalAddSpeed()
    {
        return m_totalSpeed;
    }

    public void SetTotalAddSpeed()
    {
        m_totalSpeed = m_levelSpeed * m_qiaoSpeed * m_rockSpeed * m_speedPropSpeed;
    }

    /// <summary>
    /// Writes the fields directly and recomputes once, so the total comes out as 1.
    /// </summary>
    public void resetSpeed()
    {
        m_levelSpeed = 1f;
        m_qiaoSpeed = 1f;
        m_rockSpeed = 1f;
        m_speedPropSpeed = 1f;
        SetTotalAddSpeed();
    }
}

/// <summary>
/// 加载界面提示的轮换序号
/// </summary>
public class GamingTipData
{
    public int indexNormal;
    public int indexPool;
    public int indexPoolGame;
}
