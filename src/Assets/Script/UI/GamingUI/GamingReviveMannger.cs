/*
 * Drives the revive offer. OnEnable prices the revive from ReadXml.m_resurrection, shows exactly
 * one of four revive buttons, and starts a countdown that Update drains from the jindu bar.
 * Running out of time, closing, or an opening after two counted ones sends the game to the over UI
 * through CloseUI. Each successful path restores the role's HP, hides the panel and calls
 * GameStartInitAction(true). Ad and payment flows pause the countdown through IsStartTime, and
 * sucessfulRevice or failRevice restart it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GamingReviveMannger : MonoBehaviour
{
  
    private UISprite spJinDu;
    private UILabel laDiamond;
    private GameObject buttonClose;
    private GameObject buttonRevive;
    private GameObject buttonBuyRevive;
    private UILabel laRevivePrice;
    private GameObject buttonFreeReive;
    /// <summary>
    /// Countdown length in seconds, read once in Awake from entry 6 of the game constants.
    /// </summary>
    private float reviveTime;
    /// <summary>
    /// True while the countdown may run; Update clears it when time runs out.
    /// </summary>
    bool IsStart;
    /// <summary>
    /// Cleared while an ad or payment is pending, which pauses the countdown; IsStart must also be
    /// true for Update to count.
    /// </summary>
    bool IsStartTime = true; //UI开始倒计时
    float smallTime;
    /// <summary>
    /// Seconds elapsed in the current countdown, reset to 0 on each OnEnable.
    /// </summary>
    float bigTime;
    Transform m_tranform;
    int revivePrice;
    /// <summary>
    /// Raised on each OnEnable and lowered by a free revive, so free revives don't use up the limit
    /// of two checked in OnEnable. Nothing here resets it, so the limit lasts as long as this
    /// component does.
    /// </summary>
    int receiveTotalCount;  //每一局复活次数
    GameObject ui_buy;
    GameObject buttonCloseBuy;
    GameObject buttonBuyYes;

    GameObject buttonAdBuyRevive;
    void Awake()
    {
        m_tranform = transform.Find("UIValue");
        spJinDu = m_tranform.Find("jindu").GetComponent<UISprite>();
        laDiamond = m_tranform.Find("Diamond").Find("num").GetComponent<UILabel>();
        buttonClose = m_tranform.Find("ButtoClose").gameObject;
        buttonRevive = m_tranform.Find("ButtoGoon").gameObject;
        buttonFreeReive = m_tranform.Find("ButtoFree").gameObject;
        laRevivePrice = buttonRevive.transform.Find("price").GetComponent<UILabel>();
        buttonBuyRevive = m_tranform.Find("ButtoBuyRevive").gameObject;
        buttonAdBuyRevive = m_tranform.Find("ButtoAdRevive").gameObject;

        UIEventListener.Get(buttonAdBuyRevive).onClick = onClickAdRevive;
        UIEventListener.Get(buttonClose).onClick = onClickClose;
        UIEventListener.Get(buttonRevive).onClick = onClickRevive;
        UIEventListener.Get(buttonFreeReive).onClick = onClickFreeRevive;
        UIEventListener.Get(buttonBuyRevive).onClick = onClickBuyRevive;
        reviveTime =ReadXml.Instance.m_GameConstant[6].parameter;

        ui_buy = transform.Find("BuyUI").gameObject;
        buttonCloseBuy = ui_buy.transform.Find("ButtoClose").gameObject;
        buttonBuyYes = ui_buy.transform.Find("Buttonbuy").gameObject;
        UIEventListener.Get(buttonCloseBuy).onClick = BtCloseBuy;
        UIEventListener.Get(buttonBuyYes).onClick = BtBuyYes;
        ui_buy.SetActive(false);
    }
    void OnEnable()
    {
        // A panel opened after two counted openings goes straight to the over UI, without pricing
        // the revive or choosing buttons.
        if (receiveTotalCount >= 2)
        {
            CloseUI();
            return;
        }
        // An unknown revive count falls back to key 10, so the price lookup below reads the entry
        // at that key.
        if (!ReadXml.Instance.m_resurrection.ContainsKey(GamingMannger.Instance.GetReviveCount))
        {
            GamingMannger.Instance.GetReviveCount = 10;
        }
        revivePrice = ReadXml.Instance.m_resurrection[GamingMannger.Instance.GetReviveCount].resurrection_price;
        laRevivePrice.text = revivePrice.ToString();

        spJinDu.fillAmount = 1;
        bigTime = 0f;
        IsStart = true;
        laDiamond.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
        StartCoroutine(Tools.ToolsUIShow(m_tranform.gameObject));
        receiveTotalCount++;

        // receiveTotalCount is now 1 or 2. With free revives left, only the free button shows.
        // Otherwise the price tier advances. With video ads off, the diamond button shows if
        // diamonds >= price, else the buy button. With video ads on, the first opening shows the
        // ad button and the second shows the buy button; for example, ads on, no free revives and
        // a second opening show the buy button.
        if (GamingMannger.Instance.playReviveCount > 0)
        {
            buttonFreeReive.SetActive(true);
            buttonRevive.SetActive(false);
            buttonBuyRevive.SetActive(false);
            buttonAdBuyRevive.SetActive(false);
        }
        else
        {
            // Moves to the next price tier for the next opening; a free revive does not advance
            // it.
            GamingMannger.Instance.GetReviveCount += 1;
            if (!SDKMannger.Instance.getIsOpenViodeAD())
            {
                if (Singleton<ItemSystem>.GetInstance().DiamondCount >= revivePrice)
                {
                    buttonFreeReive.SetActive(false);
                    buttonRevive.SetActive(true);
                    buttonBuyRevive.SetActive(false);
                    buttonAdBuyRevive.SetActive(false);
                }
                else
                {
                    buttonFreeReive.SetActive(false);
                    buttonRevive.SetActive(false);
                    buttonBuyRevive.SetActive(true);
                    buttonAdBuyRevive.SetActive(false);
                }
            }
            else
            {
                if(receiveTotalCount ==1)
                {
                    buttonFreeReive.SetActive(false);
                    buttonRevive.SetActive(false);
                    buttonBuyRevive.SetActive(false);
                    buttonAdBuyRevive.SetActive(true);
                }
                else if(receiveTotalCount >= 2)
                {
                    buttonFreeReive.SetActive(false);
                    buttonRevive.SetActive(false);
                    buttonBuyRevive.SetActive(true);
                    buttonAdBuyRevive.SetActive(false);
                }
            }
        }
        AudioManager.Instance.Play(168);
    }
    void Update()
    {
        // The bigTime <= reviveTime check stops counting after expiry. fillAmount falls from 1 to
        // 0; for example, reviveTime 5 and bigTime 2 give 0.6.
        if (IsStart && IsStartTime&& bigTime <= reviveTime)
        {
            bigTime += Time.deltaTime;
            if (bigTime >= reviveTime)
            {
                IsStart = false;
                CloseUI();
            }
            spJinDu.fillAmount = ((reviveTime - bigTime) / reviveTime);
        }
    }

    void onClickClose(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        CloseUI();
    }
    /// <summary>
    /// Spends one free revive and gives back this opening's count before restarting play.
    /// </summary>
    void onClickFreeRevive(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        GamingMannger.Instance.playReviveCount -= 1;
        receiveTotalCount -= 1;
        GamingMannger.Instance.SetRoleInitHp();
        gameObject.SetActive(false);
        GamingMannger.Instance.GameStartInitAction(true);
    }

    /// <summary>
    /// The countdown stays paused until the ad SDK reports back through one of the two callbacks.
    /// </summary>
    void onClickAdRevive(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        SDKMannger.Instance.onSetLookAdRevive(lookVideoSucefully, lookVideoFailed);
        IsStartTime = false;
    }


    /// <summary>
    /// With a buy state of 0, payment starts at once and pauses the countdown. Otherwise a
    /// confirmation panel opens first, and the countdown keeps running while it is open.
    /// </summary>
    void onClickBuyRevive(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        if (SDKMannger.Instance.getBoxBuyState(SDKMannger.buyRevice) == 0)
        {
            IsStartTime = false;
            SDKMannger.Instance.SetPayFunc(sucessfulRevice, failRevice, 1130, -1);
        }
        else
        {
            ui_buy.SetActive(true);
        }
    }
    /// <summary>
    /// Only success acts; a failed result leaves the panel open with its buttons as they were.
    /// </summary>
    public void onReceiveResult(bool issucessful)
    {
        if (issucessful)
        {
            GamingMannger.Instance.SetRoleInitHp();
            UMengMannger.Instance.playerBuyItem(-1, 104, 2);
            GamingMannger.Instance.GameStartInitAction(true);
            gameObject.SetActive(false);
        }
    }
    void sucessfulRevice()
    {
        IsStartTime = true;  //开始倒计时
        onReceiveResult(true);

    }
    /// <summary>
    /// Failure resumes the countdown, so the player can still pick another option or let time run
    /// out.
    /// </summary>
    void failRevice()
    {
        IsStartTime = true;  //开始倒计时
        onReceiveResult(false);
    }
    void lookVideoSucefully()
    {
        UMengMannger.Instance.logADReivece(); //确定视频接收广告成功
        sucessfulRevice();
    }
    /// <summary>
    /// Picks the tip text from SDKMannger.IsOpnVideoAD and passes failRevice as the tip's callback,
    /// so the countdown stays paused until that callback runs.
    /// </summary>
    void lookVideoFailed()
    {
        string _str = string.Empty;
        if (SDKMannger.IsOpnVideoAD)
        {
            _str = SDKMannger.NoVideoDes;
        }
        else
        {
            _str = SDKMannger.NoRewardDes;
        }
        GamingMannger.Instance.InitTextTishi(_str, failRevice);

    }

    /// <summary>
    /// Checks the balance again at click time; with too few diamonds nothing happens and the panel
    /// stays open.
    /// </summary>
    void onClickRevive(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        if (Singleton<ItemSystem>.GetInstance().DiamondCount - revivePrice >= 0)
        {
            Singleton<ItemSystem>.GetInstance().DiamondCount -= revivePrice;
        }
        else
            return;
        GamingMannger.Instance.SetRoleInitHp();
        gameObject.SetActive(false);
        GamingMannger.Instance.GameStartInitAction(true);
    }

    /// <summary>
    /// Sends the game to the over UI before hiding the panel; the expiry, close and limit paths all
    /// end here.
    /// </summary>
    void CloseUI()
    {
            NewCloseUI();
            gameObject.SetActive(false);
    }
    void NewCloseUI()
    {
        GamingMannger.Instance.GoInOverUI();

    }

    void BtCloseBuy(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        ui_buy.SetActive(false);
    }
    void BtBuyYes(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        ui_buy.SetActive(false);
        // In the editor the purchase is granted at once, without a payment call.
        if (Application.isEditor)
        {
            onReceiveResult(true);
        }
        else
        {
            IsStartTime = false;
            SDKMannger.Instance.SetPayFunc(sucessfulRevice, failRevice, 1130, -1);
        }
    }
}
