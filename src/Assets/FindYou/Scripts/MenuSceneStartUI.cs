/*
 * On scene start, opens the logo panel on the first entry and the main panel on every later one.
 */
using UnityEngine;

/// <summary>
/// TGameMenu场景的根脚本:第一次进入游戏播放开场(Logo→剧情→起名),之后回到菜单直接打开主界面
/// </summary>
public class MenuSceneStartUI : MonoBehaviour
{
    private void Start()
    {
        if (Singleton<PanelManager>.GetInstance().FirstEnter)
        {
            // Cleared before the panel opens, so any later return to this scene skips straight to
            // NewMainPanel.
            Singleton<PanelManager>.GetInstance().FirstEnter = false;
            BasePanelManager.CreatePanel<CLogoPanel>("CLogoPanel");
        }
        else
        {
            BasePanelManager.CreatePanel<NewMainPanel>("NewMainPanel");
        }
    }
}
