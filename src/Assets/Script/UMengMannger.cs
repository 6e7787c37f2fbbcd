/*
 * Each public method sends one event, named the same as the method, and passes its arguments to
 * LogEvent as a string. Instance is set in Awake and the object survives scene loads, so Instance
 * is null until that object exists.
 */
using UnityEngine;

/// <summary>
/// 友盟统计. 友盟 SDK 不在工程里: 每个事件只写到日志, 不做别的.
/// </summary>
public class UMengMannger : MonoBehaviour
{
    private static UMengMannger instance;

    public static UMengMannger Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Writes "UMeng: name value". An event with no value ends in a trailing space.
    /// </summary>
    private void LogEvent(string eventName, string value = "")
    {
        Debug.Log("UMeng: " + eventName + " " + value);
    }

    public void InitUmengSDK(string channel)
    {
        LogEvent("InitUmengSDK", channel);
    }

    #region 关卡
    public void playerStartLevel(string levelId)
    {
        LogEvent("playerStartLevel", levelId);
    }

    public void playerFinshLevel(string levelId)
    {
        LogEvent("playerFinshLevel", levelId);
    }

    public void playerFailLevel(string levelId)
    {
        LogEvent("playerFailLevel", levelId);
    }
    #endregion

    //购买: moneyId 101钻石 102金币 104人民币
    public void playerBuyItem(int itemId, int moneyId, float price)
    {
        // Joins the three values with commas. For example, item 5, money 101 and price 6 log
        // "5,101,6".
        LogEvent("playerBuyItem", itemId + "," + moneyId + "," + price);
    }

    public void logFishUpLevel(string fishId)
    {
        LogEvent("logFishUpLevel", fishId);
    }

    public void logHouseUpLevel(string toolId)
    {
        LogEvent("logHouseUpLevel", toolId);
    }

    public void logPlayerStartCount(int stars)
    {
        LogEvent("logPlayerStartCount", stars.ToString());
    }

    public void logPlayerOpenTryPlayCount(RoleTryPlayType type)
    {
        // Logs the enum member's name, not its number.
        LogEvent("logPlayerOpenTryPlayCount", type.ToString());
    }

    public void logPlayerOpenShopCount()
    {
        LogEvent("logPlayerOpenShopCount");
    }

    public void logPlayerOpenActivityCount()
    {
        LogEvent("logPlayerOpenActivityCount");
    }

    public void logVisitorsCout()
    {
        LogEvent("logVisitorsCout");
    }

    public void BuyADVip()
    {
        LogEvent("BuyADVip");
    }

    #region 广告
    public void logADSuiPianPack()
    {
        LogEvent("logADSuiPianPack");
    }

    public void logADFreeGoldDiamond()
    {
        LogEvent("logADFreeGoldDiamond");
    }

    public void logADFreeOpenBox()
    {
        LogEvent("logADFreeOpenBox");
    }

    public void logADOpenDiamondBox()
    {
        LogEvent("logADOpenDiamondBox");
    }

    public void logADOpenLevelBox()
    {
        LogEvent("logADOpenLevelBox");
    }

    public void logADPowerPack()
    {
        LogEvent("logADPowerPack");
    }

    public void logADReivece()
    {
        LogEvent("logADReivece");
    }

    public void logADUnlockJinJieModel()
    {
        LogEvent("logADUnlockJinJieModel");
    }

    public void logADDailyTask()
    {
        LogEvent("logADDailyTask");
    }

    public void logADBuildingAddSpeed()
    {
        LogEvent("logADBuildingAddSpeed");
    }
    #endregion
}
