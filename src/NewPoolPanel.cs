/*
 * Drives a full-screen transition panel with a loading bar, either switching scenes or just
 * closing itself. SetInfo plays a transition and, when it completes, closes every panel and loads
 * FishPool or TGameMenu asynchronously. SetAni plays one of four transition variants and then
 * closes the panel, invoking registered close callbacks. Both fill the loading bar through
 * DOTween, covering either the 0 to 50 or the 50 to 100 half.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using FairyGUI;
using Talvenor.Z_VS;
using UnityEngine.SceneManagement;
using DG.Tweening;
using DG.Tweening.Core;

public class NewPoolPanel : BasePanelManager
{
    /// <summary>
    /// Assigned in ViewInit; every other method dereferences it, so ViewInit must run before
    /// SetInfo or SetAni.
    /// </summary>
    UI_new_yuchang m_pool;
    string sceneName = string.Empty;
    bool m_goToFish;
    AsyncOperation m_async;

    /// <summary>
    /// Callbacks accumulate through += so several listeners can register; ClosePanel invokes them
    /// all.
    /// </summary>
    protected SystemTools.VoidCallBack m_closeCallBack;
    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Z_VS", "Z_VS", "new_yuchang");
        }
    }
    protected override void ViewInit()
    {
        m_pool = (UI_new_yuchang)m_mainView.ui;
		m_mainView.SetSortingOrder (1000, true);
		// The tip image item name is "Tip" plus the PanelManager index, e.g. index 3 gives "Tip3".
		m_pool.m_zzq_prompt.url = UIPackage.GetItemURL("Z_VS","Tip"+Singleton<PanelManager>.GetInstance().GetIndex());
    }

    public void SetInfo(bool gotoFish) 
    {
        m_goToFish = gotoFish;
        // Going to the fish pool plays t2 in reverse, otherwise t1 forwards; either way
        // StartLoadScene runs when the transition completes.
        if (m_goToFish)
        {
            m_pool.m_t2.PlayReverse(StartLoadScene);
            sceneName = "FishPool";
        }
        else
        {
            m_pool.m_t1.Play(StartLoadScene);
            sceneName = "TGameMenu";
        }

        int pragess = 0;
        // Fills the bar from 0 to 50 over 2.5 seconds; the getter returns the captured starting
        // value 0.
        DOTween.To(() => { return pragess; }, ChangePragress, 50, 2.5f);
    }

    private void StartLoadScene()
    {
        // All open panels are closed before the scene load starts.
        CloseMenuPanel();
        StartCoroutine(loadScene());
    }

    private void CloseMenuPanel()
    {
        Singleton<PanelManager>.GetInstance().CloseAllPanel();
    }

    public void SetAni(AniType type) 
    {
        int pragess = 0;
        // Each case pairs a transition and direction with half of the bar: one and four fill 0 to
        // 50, two and three fill 50 to 100, each over one second, and every case closes this panel
        // when its transition ends.
        switch (type)
        {
            case AniType.one:
                m_pool.m_t1.Play(ClosePanel);
                pragess = 0;
                DOTween.To(() => { return pragess; }, ChangePragress, 50, 1);
                break;
            case AniType.two:
                m_pool.m_t1.PlayReverse(ClosePanel);
                pragess = 50;
                DOTween.To(() => { return pragess; }, ChangePragress, 100, 1);
                break;
            case AniType.three:
                m_pool.m_t2.Play(ClosePanel);
                pragess = 50;
                DOTween.To(() => { return pragess; }, ChangePragress, 100, 1);
                break;
            case AniType.four:
                m_pool.m_t2.PlayReverse(ClosePanel);
                pragess = 0;
                DOTween.To(() => { return pragess; }, ChangePragress, 50, 1);
                break;
        }
    }

    void ChangePragress(int x) 
    {
        m_pool.m_jdt_loading.value = x;
    }

    IEnumerator loadScene()
    {
        //以异步的方式加载下一个场景
		m_async = SceneManager.LoadSceneAsync(sceneName); //场景名
        // 在完成前不切换场景
		m_async.allowSceneActivation = false;
		yield return m_async.isDone;
        //设置为马上切换场景
		m_async.allowSceneActivation = true;
    }

    void ClosePanel() 
    {
        // The z-order is adjusted through the controller before the panel closes, and callbacks
        // are notified last.
        SingletonRenvilin<GameUIPanelController>.Instance.AddPanelZorder();
        OnClosePanel(0);
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
