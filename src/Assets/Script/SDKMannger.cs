/*
 * Bridges the game to the Android host activity by calling named Java methods on
 * UnityPlayer.currentActivity, for payment, ads, banners, exit, channel lookup and day checks.
 * Awake registers the singleton and turns the channel string into an SDKType, and several paths
 * branch on that type. Payment and ad requests share one pair of success and failure callback
 * fields, so only the most recent request's callbacks are kept. The public string-taking methods
 * paySucessful, payFail and getVideoADResult run those stored callbacks. In the editor, or when
 * the static switches are off, most requests return early or fire a callback directly instead of
 * calling Java. The product id of a purchase in progress is saved in PlayerPrefs, so
 * paySucessful("-1") can grant it later through GetOutOrderGood.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class SDKMannger : MonoBehaviour {

    [HideInInspector]
    public SDKType getSdkType = SDKType.SDK_Oppo;
    private static SDKMannger instance;

    public static SDKMannger Instance
    {
        get { return instance;}
    }

    void Awake()
    {
        // A plain assignment with no duplicate check, so the most recently awakened instance is
        // the one Instance returns.
        instance = this;
        DontDestroyOnLoad (gameObject);
        // The channel is resolved once here. In the editor getChannelName returns "wuqudao", which
        // has no case in GetEnumNameByKey, so the type becomes SDK_Text.
        getSdkType = GetEnumNameByKey(getChannelName());
        Debug.Log("获取渠道名称：："+getChannelName());
    }

    // Use this for initialization
    void Start ()
    {
        if (!Application.isEditor)
        {
            getNoticeRequest();
            InitBaiDuSDK();
        }
        // On these two channels video ads are switched off for the rest of the session, so
        // onLookAdGetReward shows an interstitial instead.
        if (getSdkType == SDKType.SDK_Oppo || getSdkType == SDKType.SDK_XiaoMi)
        {
            IsOpnVideoAD = false;
        }
    }

    /// <summary>
    /// These product codes are compared against the string ids in ClickPayFunc and payResult;
    /// ClickPayFunc1 reads its code from the shop tables instead.
    /// </summary>
    public static string buy10Diamond = "Tommyt_001";
    public static string buy60Diamond = "Tommyt_002";
    public static string buy110Diamond = "Tommyt_003";
    public static string buy180Diamond = "Tommyt_004";
    public static string buy325Diamond = "Tommyt_005";
    public static string buy5000Gold = "Tommyt_006";
    public static string buy10000Gold = "Tommyt_007";
    public static string buy60UniversalDebris = "Tommyt_008";
    public static string buyRevice= "Tommyt_009";
    public static string buyXiaWeiYiPack5Zhe = "Tommyt_010";
    public static string buyCaoQunPack5Zhe= "Tommyt_011";
    public static string buyXiaWeiYiTangMu3Zhe = "Tommyt_012";
    public static string buyCaoQunAnJiLa3Zhe = "Tommyt_013";
    public static string buyChaoRenHanKe3Zhe = "Tommyt_014";
    public static string buyRenZheJinJie3Zhe = "Tommyt_015";
    public static string buyNiuZaiBen3Zhe = "Tommyt_016";
    public static string buyTeGongTangMu3Zhe = "Tommyt_017";
    public static string buyShanGuangAnJiLa3zhe= "Tommyt_018";
    public static string buy918Diamond = "Tommyt_019";
    public static string buy2048Diamond = "Tommyt_020";
    public static string buy6560Diamond = "Tommyt_021";
    public static string buyShanGuangAnJiLa5Zhe = "Tommyt_022";
    public static string buyTeGongTangMu5Zhe = "Tommyt_023";
    public static string buyRenZheJinJie5Zhe = "Tommyt_024";
    public static string buy99UniversalDebris5Zhe = "Tommyt_025";
    public static string buy999DiamondPack5Zhe = "Tommyt_026";
    public static string buy1999DiamondPack5Zhe = "Tommyt_027";
    public static string buyChaoZhiYingXiongPack = "Tommyt_028";
    public static string buyChaoZhiSaiTingPack = "Tommyt_029";
    public static string buyChangWanBiXuPinPack="Tommyt_030";
    public static string buyQingShuangXiaWeiYiPack = "Tommyt_031";
    public static string buyChaoRenDaZhanRenZheMiaoPack = "Tommyt_032";
    /// <summary>
    /// 是否打开SDK
    /// </summary>
    public static  bool IsOpenSDK = true;
    /// <summary>
    /// 是否打开支付
    /// </summary>
    static bool IsOpenPay = true;

    /// <summary>
    /// Shared by payments, interstitials, splash ads and video rewards; each new request overwrites
    /// the pair.
    /// </summary>
    private SystemTools.VoidCallBack m_payscussfulfunc;
    private SystemTools.VoidCallBack m_payfailfunc;
    /// <summary>
    /// Set only when a banner was actually requested on device, so onCloseBannerAD sends no close
    /// call without a prior open.
    /// </summary>
    private bool IsCreateBanner;
    public static string NoVideoDes = "暂时没有视频可看啦，\n过一会再来哦！";
    public static string NoRewardDes= "“点击查看”广告后可获得奖励，\n或者看完视频后可获得奖励！";
    public static bool IsOpenAllAD = true;
    /// <summary>
    /// 是否打开视频广告
    /// </summary>
    public static bool IsOpnVideoAD = true;
    public static bool IsOpenForceAD = true;

    /// <summary>
    /// 设置支付
    /// </summary>
    /// <param name="sucessfulcall">成功回调</param>
    /// <param name="failcall">失败回调</param>
    /// <param name="_id">支付id</param>
    int payType;
    /// <summary>
    /// Values for the _payType argument of SetPayFunc; -1 there means no method has been chosen
    /// yet.
    /// </summary>
    public static class PayStyle { public const int vx = 0, ali = 1; } //支付方式: 微信, 支付宝
    /// <summary>
    /// Records the product as a pending purchase, lets Lenovo pick a pay method first, and then
    /// either succeeds immediately (SDK off, pay off or editor) or starts the native payment
    /// through ClickPayFunc1.
    /// </summary>
    public void SetPayFunc(SystemTools.VoidCallBack sucessfulcall, SystemTools.VoidCallBack failcall, int _id, int _payType= -1)
    {
        // Kept in a field because ClickPayFunc1 sends it as the price argument on the Lenovo
        // channel.
        payType = _payType;

        // Saved before any branch, so an id is on record even when the flow returns early below.
        AddBuyGoodOut(_id);
        //联想
        if (getSdkType == SDKType.SDK_Lenovo)
        {
            PayUIData payui = new PayUIData(sucessfulcall, failcall, _id);
            // With no method chosen, Lenovo shows a selection UI through GamingMannger when it
            // exists, or a new PayUIPanel otherwise, and starts no payment in this call.
            if (_payType==-1)
            {
                if (GamingMannger.Instance)
                {
                    GamingMannger.Instance.PaySelectInit(payui);
                }
                else
                {
                    PayUIPanel payUi = BasePanelManager.CreatePanel<PayUIPanel>("PayUIPanel", -5);
                    payUi.PayUIInit(payui);
                }
                return;
            }
        }

        // With the SDK or payment switched off, success fires at once, the callbacks are not
        // stored and the pending id is not cleared.
        if (!IsOpenSDK|| !IsOpenPay)
        {
            sucessfulcall();
            return;
        }
        m_payscussfulfunc = sucessfulcall;
        m_payfailfunc = failcall;
        // In the editor the callbacks are stored first and success then fires directly, with no
        // Java call.
        if (Application.isEditor)
        {
            sucessfulcall();
            return;
        }
        ClickPayFunc1(_id);
    }

    /// <summary>
    /// 点击支付调用
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public  void ClickPayFunc(string Id)
    {
        string payStr =string.Empty;
        string payPrice = string.Empty;
        string payName=string.Empty;
        // Only the revive product is recognised here; any other id leaves payStr empty and the
        // method returns.
        if (Id==buyRevice)
        {
            payStr = buyRevice;
            payPrice = "2";
            payName="两元复活";
        }
        if (payStr==string.Empty)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Sends the three-argument form of Pay, while ClickPayFunc1 sends five arguments.
                jo.Call("Pay", new object[] { payStr, payPrice, payName });
            }
           
        }
    }
    /// <summary>
    /// 点击支付调用
    /// </summary>
    /// <param name="Id">Identifier.</param>
    public void ClickPayFunc1(int Id)
    {
        string payStr = string.Empty;
        string payPrice = string.Empty;
        string payName = string.Empty;
        int price = 0;
        string payInfo = string.Empty;

        int ispatme = 0;
        string bdjfd = string.Empty;
        // Gift packs are looked up first and regular shop goods second; an id found in neither
        // leaves payStr empty.
        if (Singleton<ShopSystem>.GetInstance().GetGiftInfo(Id) != null)
        {
            gift tempgift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(Id);
            payStr = tempgift.cdrp;
            payPrice = tempgift.goods_price.ToString();
            payName = tempgift.goods_name;
            // The price goes to Java in hundredths, truncated by the int cast; for example, 6
            // becomes 600.
            price = (int)(tempgift.goods_price * 100);
            payInfo = tempgift.goods_info;
            bdjfd = tempgift.bdjfd;
            if (tempgift.once_key != "-1")
            {
                ispatme = 1;
            }
        }
        else if (Singleton<ShopSystem>.GetInstance().GetGoodInfo(Id)!=null)
        {
            shop tempgift=Singleton<ShopSystem>.GetInstance().GetGoodInfo(Id);
            payStr = tempgift.cdrp;
            payPrice = tempgift.goods_price.ToString();
            payName = tempgift.goods_name;
            price = (int)(tempgift.goods_price * 100);
            payInfo = tempgift.goods_info;
            bdjfd = tempgift.bdjfd;
            if (tempgift.once_key != "-1")
            {
                ispatme = 1;
            }
        }
        if (payStr == string.Empty)
        {
            return;
        }
        
        // On Lenovo the price slot carries the chosen pay type, and the code is cut to two
        // characters starting at index 6 (for "ABCDEFGHIJ" this gives "GH"). A code shorter than 8
        // characters throws ArgumentOutOfRangeException.
        if (getSdkType == SDKType.SDK_Lenovo)
        {
            price = payType;
            payStr = payStr.Substring(6, 2);
        }
        
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Pay", new object[] { payStr, payPrice, payName, price, payInfo });
            }

        }
    }

    public static void getNoticeRequest()
    {
    }
    /// <summary>
    /// 退出游戏
    /// </summary>
    public static void exitGame()
    {
        // When the SDK or payment is off the app quits directly; otherwise the Java side handles
        // the exit.
        if (!IsOpenSDK || !IsOpenPay)
        {
            Application.Quit();
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("exitGame");
            }

        }
    }
    /// <summary>
    /// 调起游戏更多页面
    /// </summary>
    public static void moreGame()
    {
        if (!IsOpenSDK)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("moreGame");
            }

        }
    }


    /// <summary>
    /// 游戏支付成功
    /// </summary>
    public void paySucessful(string _id)
    {
        // The id selects the case. "-1" grants the product saved by AddBuyGoodOut, if one is
        // recorded. "-2" grants product 1116, which is also what JumpJudgeFunc triggers in the
        // editor. Any other id runs the stored success callback.
        if (_id == "-1")
        {
            int getPayId = SDKMannger.getBuyGoodOutId();
            if (getPayId!=-1)
            {
                GetOutOrderGood(getPayId);
            }
        }
        else if (_id == "-2")
        {
            GetOutOrderGood(1116);
        }
        else
        {
            if (m_payscussfulfunc != null)
            {
                m_payscussfulfunc();
                // Clearing the callback means a repeated success report grants nothing a second
                // time, and the pending id is removed once the purchase is fulfilled.
                m_payscussfulfunc=null;
                deteBuyGoodOut();
            }            
        }
    }

    IEnumerator deitme(string _wenzi)
    {
        yield return new WaitForSeconds(3f);
    }

    /// <summary>
    /// 支付失败
    /// </summary>
    public void payFail(string _id)
    {
        string failwenzi = "购买道具失败！！";
        // The failure callback is not cleared here, unlike the success path, and the pending id is
        // removed only if a callback was stored.
        if (m_payfailfunc != null)
        {
            m_payfailfunc();
            deteBuyGoodOut();
        }
    }

    /// <summary>
    /// 支付返回结果
    /// </summary>
    private void payResult(string _id,bool issucessful)
    {
        // Sends revive results to GamingMannger when a game session exists; other ids do nothing.
        if (_id == buyRevice)
        {
            if (GamingMannger.Instance)
            {
                GamingMannger.Instance.buyReviceResult(issucessful);
            }
        }
        else if (_id == buyShanGuangAnJiLa3zhe)
        {
        }
    }

    public void getEventData(string _data)
    {
    }

    public static void onClickCDK(string _code)
    {
    }

    public void getCDKData(string _data)
    {
    }

    public static void setAcivitySign(string _josn = "")
    {
    }

    public static void setAcivitySevenReward(string _josn = "")
    {
    }
    public static void setAcivityBuyPack(bool IsGetReward = false)
    {
    }

    public static void setAcivityTask(string _josn = "")
    {
    }
    public static void setAcivityExchange(bool IsGetReward = false)
    {
    }
    public static void setDailyTaskReward(string _josn)
    {
    }


    public static void setWaterLevelUpdate(int _level)
    {
    }
    public static void setScoreUpdate(int _score)
    {
    }
    public static void setPlayerOtherData()
    {
    }

    /// <summary>
    /// 1.购买成功，领取奖励 2.可购买，但还未购买，要弹出礼包框 3.已购买过，不能继续购买
    /// </summary>
    /// <param name="payid"></param>
    /// <returns></returns>
    public int getBoxState(string payid)
    {

        // Always reports state 1 whatever payid is passed.
        int state = 1;       
        return state;
    }
    /// <summary>
    /// 2元礼包是否被购买过
    /// </summary>
    /// <returns></returns>
    public int getBoxBuyState(string payid)
    {
        // Always reports 0 whatever payid is passed.
        int state =0;
        return state;
    }

    public static void setNotification(string _des, long t_time)
    {
    }

    public static void CheakUpPayOrderId()
    {
        // Asks the Java side to check payment orders; does nothing in the editor or when the SDK
        // is off.
        if (!IsOpenSDK)
        {
            return;
        }
        if (Application.isEditor)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("checkPay");
            }

        }
    }

    /// <summary>
    /// 添加有支付意向的产品
    /// </summary>
    public static void AddBuyGoodOut(int payid)
    {
        // Only one pending id is kept; a new purchase replaces the previous one.
        GamePrefs.setPrefData(GamePrefs.logPlayerPayOut,payid);
    }

    public static void deteBuyGoodOut()
    {
        // Called after a success or a failure callback so a settled purchase is not granted again
        // through paySucessful("-1").
        if (PlayerPrefs.HasKey(GamePrefs.logPlayerPayOut))
        {
            PlayerPrefs.DeleteKey(GamePrefs.logPlayerPayOut);
        }
    }

    /// <summary>
    /// 获取支付意向产品Id
    /// </summary>
    public static int getBuyGoodOutId()
    {
        // Returns -1 when no purchase is pending, and paySucessful checks for that value.
        int idx=-1;
        if (PlayerPrefs.HasKey(GamePrefs.logPlayerPayOut))
        {
            idx=PlayerPrefs.GetInt(GamePrefs.logPlayerPayOut);
        }
        return idx;
    }

    public static void GetOutOrderGood(int outPayId)
    {
        // Grants a product by opening GetPropPanel with its id.
        GetPropPanel prop = BasePanelManager.CreatePanel<GetPropPanel>("GetPropPanel", 0);
        prop.SetId(outPayId);
    }

    public void SDKDebug(string msg)
    {
    }

    public void BaiDuSDKGamePause()
    {
        if (!IsOpenSDK)
        {
            return;
        }
        if (Application.isEditor)
        {
            return;
        }
        // Only the BaiDu channel on a device sends GamePause; InitBaiDuSDK uses the same three
        // checks.
        if (getSdkType != SDKType.SDK_BaiDu)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("GamePause");
            }

        }
    }
    public void InitBaiDuSDK()
    {
        if (!IsOpenSDK)
        {
            return;
        }
        if (Application.isEditor)
        {
            return;
        }
        if (getSdkType != SDKType.SDK_BaiDu)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("InitBaiDuSDK");
            }

        }
    }

    public void onSetLookAdRevive(SystemTools.VoidCallBack sucessfulcall, SystemTools.VoidCallBack failcall)
    {
        // Reviving by ad uses the same flow as any rewarded video.
        onLookAdGetReward(sucessfulcall,failcall);
    }
    /// <summary>
    /// 插屏广告
    /// </summary>
    public void onInterstitialAd(SystemTools.VoidCallBack sucessfulcall, SystemTools.VoidCallBack failcall) 
    {
        // The callbacks are stored before the switches are checked, so a disabled call still
        // replaces pending ones but never fires either one.
        m_payscussfulfunc = sucessfulcall;
        m_payfailfunc = failcall;
        if (!IsOpenSDK || !IsOpenAllAD)
        {
            return;
        }
        if (Application.isEditor)
        {
            // In the editor an interstitial always counts as failed.
            if (m_payfailfunc != null)
            {
                m_payfailfunc();
            }
            return;
        }

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The argument 0 marks a plain interstitial; onLookAdGetReward passes 1 when it
                // uses an interstitial as the rewarded ad.
                jo.Call("startInterstitialActivity",0);
            }
        }
    }
    /// <summary>
    /// 添加小图标
    /// </summary>
    public void onCreateBannerAD()
    {
        // Clears any pending payment or ad callbacks, so a result reported after this point runs
        // nothing.
        m_payscussfulfunc = null;
        m_payfailfunc = null;
        if (!IsOpenSDK || !IsOpenAllAD)
        {
            return;
        }
        if (Application.isEditor)
        {
            return;
        }
        // Set before the Java call so that onCloseBannerAD will act.
        IsCreateBanner = true;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("startBannerActivity");
            }
        }
    }


    /// <summary>
    /// 删除小图标
    /// </summary>
    public void onCloseBannerAD()
    {

        // Returns without action unless a banner was opened on device; the flag is cleared before
        // ending the banner, so repeated closes send only one call.
        if (!IsOpenSDK || !IsOpenAllAD||!IsCreateBanner)
        {
            return;
        }
        if (Application.isEditor)
        {
            return;
        }
        IsCreateBanner = false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("endBannerActivity");
            }

        }
    }

    public void onGoInGameAD(SystemTools.VoidCallBack sucessfulcall, SystemTools.VoidCallBack failcall)
    {
        m_payscussfulfunc = sucessfulcall;
        m_payfailfunc = failcall;
        if (!IsOpenSDK || !IsOpenAllAD)
        {
            return;
        }
        // Unlike onLookAdGetReward, the editor path fires no callback here.
        if (Application.isEditor)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("startSplashActivity");
            }

        }
    }


    /// <summary>
    /// 播放视频取得动作
    /// </summary>
    public void onLookAdGetReward(SystemTools.VoidCallBack sucessfulcall, SystemTools.VoidCallBack failcall)
    {
        m_payscussfulfunc = sucessfulcall;
        m_payfailfunc = failcall;
        if (!IsOpenSDK || !IsOpenAllAD)
        {
            return;
        }
        if (Application.isEditor)
        {
            // In the editor a rewarded ad always fails, and failcall is invoked directly.
            failcall();
            return;
        }
        // IsOpnVideoAD is switched off in Start for Oppo and XiaoMi, which sends those channels to
        // the interstitial branch.
        if (IsOpnVideoAD)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("startVideoActivity");
                }

            }
        }
        else
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("startInterstitialActivity", 1);
                }

            }
        }
    }

    public void getVideoADResult(string result)
    {
        // bool.Parse accepts "true" or "false" in any letter case and throws FormatException for
        // anything else. The callbacks are not cleared, so a repeated result runs them again.
        bool issucessful =bool.Parse(result);
        if (issucessful)
        {
            if (m_payscussfulfunc != null)
            {
                m_payscussfulfunc();
            }
        }
        else
        {
            if (m_payfailfunc != null)
            {
                m_payfailfunc();
            }
        }
    }

    /// <summary>
    /// 是否打开广告
    /// </summary>
    /// <returns></returns>
    public bool getIsOpenViodeAD()
    {
        // Reflects only the master ad switch, not IsOpnVideoAD.
        return IsOpenAllAD;
    }

    /// <summary>
    /// 是否打开强制广告
    /// </summary>
    /// <returns></returns>
    public bool getIsOpneForceAD()
    {
        // A forced ad needs both the master switch and the force switch; for example, IsOpenAllAD
        // false gives false whatever setForceADSwitch set.
        return IsOpenAllAD && IsOpenForceAD;
    }

    /// <summary>
    /// 强制广告开关
    /// </summary>
    /// <param name="isopen"></param>
    public void setForceADSwitch(bool isopen)
    {
        IsOpenForceAD = isopen;
    }

    public void InitUMSDK(string _name)
    {
        if (UMengMannger.Instance)
        {
            UMengMannger.Instance.InitUmengSDK(_name);
        }
    }


    /// <summary>
    /// 获取渠道、
    /// </summary>
    /// <returns></returns>
    public string getChannelName()
    {
        // Default channel for the editor, which has no Android activity to ask.
        string name = "wuqudao";
         if (Application.isEditor)
        {
            return name;
        }
         using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
         {
             using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
             {
                 name = jo.Call<string>("getChannelName");
                 return name;
             }

         }
         

    }

    public void CheckJumpJudge()
    {       
    }

    /// <summary>
    /// 检查是否跳转返回
    /// </summary>
    public bool getIsJumpJudge()
    {
        bool _issuceesful = true;
        if (Application.isEditor)
        {
            return _issuceesful;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                int result = jo.Call<int>("checkNewDayForUnity");
                // The Java side reports 1 when it is not a new day, which gives true; any other
                // value gives false.
                if (result == 1)//不是新的一天
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }
    }


    public void JumpJudgeFunc()
    {
        if (Application.isEditor)
        {
            // In the editor the native reward is simulated by sending "-2" to paySucessful.
            paySucessful("-2");
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("setJumpJudge");
            }

        }
    }

    public void LogTime()
    {
        if (Application.isEditor)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("LogTime");
            }

        }
    }


    /// <summary>
    /// 获取SDK类型
    /// </summary>
    public SDKType GetEnumNameByKey(String key)
    {       
        // Matching is exact and case-sensitive; any unknown or empty key falls through to
        // SDK_Text.
        switch (key)
        {
            case "souguo":
                return SDKType.SDK_SouGou;
            case "meizu":
                return SDKType.SDK_MeiZu;
            case "lianxiang":
                return SDKType.SDK_Lenovo;
            case "huawei":
                return SDKType.SDK_HuaWei;
            case "leshi":
                return SDKType.SDK_LeShi;
            case "xiaomi":
                return SDKType.SDK_XiaoMi;
            case "aiqiyi":
                return SDKType.SDK_aiqiyi;

            case "oppo":
                return SDKType.SDK_Oppo;

            case "qingning":
                return SDKType.SDK_qingning;
            case "jinli":
                return SDKType.SDK_jinli;
            case "zhongxing":
                return SDKType.SDK_zhongxing;

            case "ali":
                return SDKType.SDK_ali;
            case "htc":
                return SDKType.SDK_htc;
            case "tiantian":
                return SDKType.SDK_tiantian;

            case "baidu":
                return SDKType.SDK_BaiDu;
            case "m4399":
                return SDKType.SDK_4399;
            case "kupai":
                return SDKType.SDK_kupai;
            case "m360":
                return SDKType.SDk_360;

            case "anzhi":
                return SDKType.SDK_anzhi;
            case "vivo":
                return SDKType.SDK_VIVO;
            case "yingyongbao":
                return SDKType.SDK_yingyongbao;
            case "taptap":
                return SDKType.SDK_taptap;
            case "zhexinit":
                return SDKType.SDK_zhexinit;
            case "uc":
                return SDKType.SDK_UC;
            case "samsung":
                return SDKType.SDK_samsung;
            default:
                return SDKType.SDK_Text;
        }
    }

}
