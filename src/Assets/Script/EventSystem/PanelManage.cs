/// <summary>
/// Keeps UI-flow state that scenes and panels set and read: boolean flags for the first entry,
/// sign-in, level-up and result prompts, the 6 and 16 gift flags, and counters for entries into the
/// main and fishing views. Nearly every member is a plain field behind a get/set property with no
/// checks, so what each value means depends on its callers. It also holds a multicast close
/// callback that CloseAllPanel fires and then clears, and a cursor that steps through a fixed
/// three-entry index table.
/// </summary>
public class PanelManager:Singleton<PanelManager>
{
    public delegate void CloseCallBack();

    protected CloseCallBack m_closeCallBack;

    bool m_logoIsShow;

    bool m_upPrompt;

    bool m_getNewFish;

    bool m_showSign;

    bool m_gotoMap;

    bool m_isGameReturn;

    bool m_showResult;

    bool m_backFromPool = false;

    bool m_poolTask = false;

    bool m_16Gift = false;
    bool m_6Gift = false;
    int m_fishindex;
    /// <summary>
    /// Lookup order for GetIndex. The cursor starts at 0, so successive values are 2, 0, 1 and then
    /// 2 again.
    /// </summary>
    int[] fishIndex=new int[]{2,0,1}; 

    public int GetIndex()
    {
        return fishIndex[m_fishindex];
    }
    public void PlusFishIndex()
    {
        // Advances the cursor modulo 3, so it cycles 0, 1, 2, 0 and never runs past the
        // three-entry table.
        m_fishindex = (m_fishindex+=1)%3;
    }
    public bool Gift6
    {
        set { m_6Gift = value; }
        get { return m_6Gift; }
    }
   public bool Gift16
   {
       set { m_16Gift = value; }
       get { return m_16Gift; }
   }
    /// <summary>
    /// 标记满足完成鱼池跑任务的通知
    /// </summary>
    public bool PoolTask
    {
        get { return m_poolTask; }
        set { m_poolTask = value; }
    }

    /// <summary>
    /// 从计字鱼塘跑出来的标记
    /// </summary>
    public bool BackFromPool
    {
        get { return m_backFromPool; }
        set { m_backFromPool = value; }
    }

    /// <summary>
    /// 展示需要的钓鱼信息在主界面
    /// true 显示
    /// false 不显示
    /// </summary>
    public bool ShowResult
    {
        get
        {
            return m_showResult;
        }
        set
        {
            m_showResult = value;
        }
    }

	/// <summary>
    /// 游戏返回标记
    /// </summary>
    public bool GameReturn
    {
        get
        {
            return m_isGameReturn;
        }
        set
        {
            m_isGameReturn = value;
        }
    }

    /// <summary>
    /// Unlike the other flags, this one starts true, so a caller reads it as true until something
    /// sets it to false.
    /// </summary>
    bool m_firstEnter = true;
    /// <summary>
    /// 第一次进入游戏，true代表进入
    /// </summary>
    public bool FirstEnter
    {
        get
        {
            return m_firstEnter;
        }
        set
        {
            m_firstEnter = value;
        }
    }

    /// <summary>
    /// 是否第一次跳地图，发请求
    /// </summary>
    public bool GoToMap
    {
        get
        {
            return m_gotoMap;
        }
        set
        {
            m_gotoMap = value;
        }
    }

    /// <summary>
    /// 是否提示签到
    /// </summary>
    public bool ShowSign
    {
        get
        {
            return m_showSign;
        }
        set
        {
            m_showSign = value;
        }
    }
    /// <summary>
    /// 是否有是否能够获得新纪录
    /// true  提示
    /// false 不提示
    /// </summary>
    public bool GetNewFish
    {
        get
        {
            return m_getNewFish;
        }
        set
        {
            m_getNewFish = value;
        }
    }

    /// <summary>
    /// 是否显示升级提示
    /// </summary>
    public bool UpPrompt
    {
        get
        {
            return m_upPrompt;
        }
        set
        {
            m_upPrompt = value;
        }
    }

    /// <summary>
    /// Callbacks are combined into one delegate, so adding the same method twice makes it run twice
    /// on the next close.
    /// </summary>
    public void AddCloseCallBack(CloseCallBack call)
    {
        m_closeCallBack += call;
    }

    public void RemoveCloseCallBack(CloseCallBack call)
    {
        m_closeCallBack -= call;
    }

    /// <summary>
    /// Invokes every registered callback in registration order, then drops them all. Each
    /// registration therefore fires at most once, and a panel has to register again to be called on
    /// a later close. With nothing registered, the call does nothing.
    /// </summary>
    public void CloseAllPanel()
    {
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
            m_closeCallBack = null;
        }
    }

    
    public bool LogoIsShow
    {
        get
        {
            return m_logoIsShow;
        }
        set
        {
            m_logoIsShow = value;
        }
    }

    int m_EnterfishNum;
    public int EnterFishNum
    {
        get
        {
            return m_EnterfishNum;
        }
        set
        {
            m_EnterfishNum = value;
        }
    }

    bool m_isFish;
    public bool IsFish
    {
        get
        {
            return m_isFish;
        }
        set
        {
            m_isFish = value;
        }
    }

    int m_enterMainNum;
    public int EnterMainNum
    {
        get
        {
            return m_enterMainNum;
        }
        set
        {
            m_enterMainNum = value;
        }
    }
}
