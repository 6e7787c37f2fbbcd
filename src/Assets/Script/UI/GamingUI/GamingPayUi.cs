/*
 * Offers two payment channels for a purchase described by a PayUIData. onInitPayUI must be called
 * before any button is used, because the buttons read the stored data. Each pay button hides the
 * panel and passes the callbacks and id to SDKMannger.SetPayFunc, with channel 0 or 1 as the last
 * argument. Closing calls the fail callback instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamingPayUi : MonoBehaviour
{
    public GameObject button_WeiXinPay;
    public GameObject button_ZhiFuBaoPay;
    public GameObject button_Close;
    public GameObject ui_obj;
    PayUIData m_data;
    // Use this for initialization
    void Awake()
    {
        UIEventListener.Get(button_WeiXinPay).onClick= onClickWeiXinPay;
        UIEventListener.Get(button_ZhiFuBaoPay).onClick= onClickZhiFuBaoPay;
        UIEventListener.Get(button_Close).onClick= onClickClosePay;
    }
    public void onInitPayUI(PayUIData _data)
    {
        m_data = _data;
        ScaleAnimation.Get(ui_obj);
    }
    void onClickWeiXinPay(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        gameObject.SetActive(false);
        SDKMannger.Instance.SetPayFunc(m_data.m_sucessfulcall, m_data.m_failcall, m_data.m_id, 0);
    }
    void onClickZhiFuBaoPay(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1);
        gameObject.SetActive(false);
        SDKMannger.Instance.SetPayFunc(m_data.m_sucessfulcall, m_data.m_failcall, m_data.m_id, 1);
    }
    /// <summary>
    /// Closing counts as a failed payment, so the fail callback still runs even though no payment
    /// was tried.
    /// </summary>
    void onClickClosePay(GameObject p_t)
    {
        AudioManager.Instance.playButtonClose();
        m_data.m_failcall();
        gameObject.SetActive(false);
    }
}
/// <summary>
/// Bundles the success and fail callbacks with the item id that GamingPayUi forwards to the payment
/// call.
/// </summary>
public class PayUIData
{
    public SystemTools.VoidCallBack m_sucessfulcall;
    public SystemTools.VoidCallBack m_failcall;
    public int m_id;
    public PayUIData(SystemTools.VoidCallBack _sucessfulcall, SystemTools.VoidCallBack _failcall, int _id)
    {
        m_sucessfulcall = _sucessfulcall;
        m_failcall = _failcall;
        m_id = _id;
    }
}
