/*
 * Runs the loading screen. Awake empties the bar and starts Update adding 0.005 to its fill every
 * frame, so its progress depends on frame rate: about 0.15 after half a second at 60 fps. The
 * Start coroutine shows the text, waits half a second, loads XML data, initialises the game
 * systems, task data and screen size, and then loads the TGameMenu scene.
 */
using UnityEngine;
using System.Collections;

public class TGameLoad : MonoBehaviour
{



    public UISprite jindutiao;
    private float loadingSpeed = 0.005f;
    private bool IsStart = false;
    private float _smalltime;
    string textdes = "汤姆正在努力赶来......";
    private int newindex;
    public UILabel jindutext;
    void Awake()
    {
        jindutiao.fillAmount = 0f;
        IsStart = true;
    }
    IEnumerator Start()
    {
        jindutext.text = textdes;
        yield return new WaitForSeconds(0.5f);

        ReadXml.Instance.LoadAllXml();
        Singleton<InitAllSystem>.GetInstance().Init();
        Singleton<GameBinderInit>.GetInstance().BindAll();
        Tools.getTaskData();

        Global.Instance.getCurrentScreenSize = new Vector2(Screen.currentResolution.width, Screen.currentResolution.height);
        GameTimeSystem.GetInstance().GetNowTime();

        // Passes the bar's current fill as the progress value to continue from.
        Tools.LoadScene("TGameMenu", jindutiao.fillAmount);

    }

    void Update()
    {
        if (IsStart)
        {
            jindutiao.fillAmount += loadingSpeed;
        }
    }

    void updatetext(int _index)
    {
        string tartetxt = string.Empty;
        for (int i = 0; i < _index; i++)
        {
            tartetxt += ".";
        }
        // Dots are added to the stored text, so repeated calls keep lengthening it: calls with 2
        // and then 1 add three dots in total.
        textdes = textdes + tartetxt;
        jindutext.text = textdes;
    }
}
