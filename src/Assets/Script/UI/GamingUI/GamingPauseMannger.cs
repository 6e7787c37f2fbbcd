/*
 * Runs the in-game pause panel. Awake wires four buttons found under UIValue. OnEnable shows a
 * banner ad and sets the two on/off indicators from SetSystem's Music and Effect flags. Each
 * toggle flips its flag and its indicator together. Exit and resume both close the banner. Exit
 * then sends the game to the over UI through GamingMannger, and resume tells GamingMannger to
 * continue play.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class GamingPauseMannger : MonoBehaviour
{
    private GameObject buttonExit;
    private GameObject buttonGoOn;
    private GameObject buttonYinXiao;
    private GameObject buttonYinYue;
    private GameObject YinXiaoSwitch;
    private GameObject YinYueSwitch;
    void Awake()
    {
        Transform uiValue = transform.Find("UIValue");
        buttonExit = uiValue.Find("ButtoExit").gameObject;
        buttonGoOn = uiValue.Find("ButtoGoon").gameObject;
        buttonYinXiao = uiValue.Find("xinxiao").gameObject;
        buttonYinYue = uiValue.Find("xinyue").gameObject;

        YinXiaoSwitch = uiValue.Find("xinxiao").Find("Background").Find("ishave").gameObject;
        YinYueSwitch = uiValue.Find("xinyue").Find("Background").Find("ishave").gameObject;
        UIEventListener.Get(buttonExit).onClick = OnClickExit;
        UIEventListener.Get(buttonGoOn).onClick = OnClickGoOn;
        UIEventListener.Get(buttonYinXiao).onClick = onClickYinXiao;
        UIEventListener.Get(buttonYinYue).onClick = onClickYinYue;
       
    }

    /// <summary>
    /// Runs each time the panel opens, so the indicators always match the current settings rather
    /// than the values read in Awake.
    /// </summary>
    private void OnEnable()
    {
        YinYueSwitch.SetActive( Singleton<SetSystem>.GetInstance ().Music);
        YinXiaoSwitch.SetActive(Singleton<SetSystem>.GetInstance().Effect);
        SDKMannger.Instance.onCreateBannerAD();
    }
    private void OnClickExit( GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1f);
        SDKMannger.Instance.onCloseBannerAD();
        GamingMannger.Instance.GoInOverUI();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// The panel is hidden before GamingMannger is told to resume.
    /// </summary>
    private void OnClickGoOn( GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1f);
        SDKMannger.Instance.onCloseBannerAD();
        gameObject.SetActive(false);
        GamingMannger.Instance.onFuncGoOnGame(false);
        
    }
    /// <summary>
    /// Flips the Effect setting; the motor sound is switched on or off to match the new value, and
    /// the indicator mirrors it.
    /// </summary>
    private void onClickYinXiao(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1f);
        Singleton<SetSystem>.GetInstance().Effect = !Singleton<SetSystem>.GetInstance().Effect;
        YinXiaoSwitch.SetActive(Singleton<SetSystem>.GetInstance().Effect);
        if (Singleton<SetSystem>.GetInstance().Effect)
        {
            AudioManager.Instance.onSetMotorSound(true);
        }
        else
        {
    AudioManager.Instance.onSetMotorSound(false);
        }
    }
    /// <summary>
    /// Flips the Music setting and then resumes or stops the background track to match the new
    /// value.
    /// </summary>
    private void onClickYinYue(GameObject p_t)
    {
        
        Singleton<SetSystem>.GetInstance().Music =!Singleton<SetSystem>.GetInstance().Music;
        YinYueSwitch.SetActive(Singleton<SetSystem>.GetInstance().Music);
        AudioManager.Instance.playButtonClick(1f);
        if (Singleton<SetSystem>.GetInstance().Music)
        {
            AudioManager.Instance.ContinueBG();
        }
        else
        {
            AudioManager.Instance.StopBG();
        }
    }
   
}
