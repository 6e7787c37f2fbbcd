/*
 * Shows a tip popup. onInit fills the text, stores a callback and plays the scale-in. Either
 * button closes it, runs the callback once and hides the object.
 */
using UnityEngine;

public class GamingTextTiShi : MonoBehaviour
{
    private GameObject button_close;
    private GameObject button_goon;
    private GameObject GameTiShi_UI;
    private UILabel label_des;
    void Awake()
    {
        Transform ui_ = transform.Find("UIValue");
        GameTiShi_UI = ui_.gameObject;
        button_close = ui_.Find("Buttonclose").gameObject;
        button_goon= ui_.Find("Buttongoon").gameObject;
        label_des = ui_.Find("des").GetComponent<UILabel>();
        UIEventListener.Get(button_close).onClick = onClickCloseUI;
        UIEventListener.Get(button_goon).onClick = onClickCloseUI;
       
    }

    /// <summary>
    /// Cleared after it runs, so a second close without a new onInit calls nothing.
    /// </summary>
    SystemTools.VoidCallBack closeUICB;
    public void onInit(string des,SystemTools.VoidCallBack m_closeUICB)
    {
        ScaleAnimation.Get(GameTiShi_UI);
        closeUICB = m_closeUICB;
        label_des.text = des;
    }

    /// <summary>
    /// 关闭界面按钮
    /// </summary>
    /// <param name="p_t">P_t.</param>
    private void onClickCloseUI(GameObject p_t)
    {
        AudioManager.Instance.playButtonClick(1f);
        if (closeUICB != null)
        {
            closeUICB();
            closeUICB = null;
        }

        gameObject.SetActive(false);
    }
}
