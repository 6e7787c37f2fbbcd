/*
 * Base for panels. A subclass names its FairyGUI package and component through package, and both
 * CreatePanel methods build a new GameObject, attach the subclass, load the package, create the UI
 * and then call the subclass's ViewInit. Each panel takes the next sort order from the shared
 * GameUIPanelController and gives it back when it closes. Closing runs through the ClosePanel
 * transition or goes straight to OnClosePanel, which destroys the object after an optional delay.
 */
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

/// <summary>
/// Gives the path to load the package from, and the package and component names that the panel's
/// UIPanel shows.
/// </summary>
public class PackageDat
{
    public string packagePath;
    public string packageName;
    public string componentName;

    public PackageDat(string p_packagePath, string p_packageName, string p_componentName)
    {
        this.packagePath = p_packagePath;
        this.packageName = p_packageName;
        this.componentName = p_componentName;
    }
}

public abstract class BasePanelManager : MonoBehaviour
{
    protected UIPanel m_mainView;

    protected GComponent m_mainUI;

    protected int m_zorder;

    protected abstract PackageDat package { get; }

    /// <summary>
    /// point becomes the object's local z position; subclasses can rely on Init having finished
    /// before their ViewInit runs.
    /// </summary>
    public static T CreatePanel<T>(string panelName, float point = 0) where T : BasePanelManager
    {
        GameObject panelObj = new GameObject();
        panelObj.layer = LayerMask.NameToLayer("UI");
        panelObj.name = panelName;
        panelObj.transform.localPosition = new Vector3(0, 0, point);
        T t = panelObj.AddComponent<T>();
        t.Init();
        t.ViewInit();
        return t;
    }

    public static T CreatePanelDefaultLayer<T>(string panelName) where T : BasePanelManager
    {
        GameObject panelObj = new GameObject();
        panelObj.layer = LayerMask.NameToLayer("Default");
        panelObj.name = panelName;
        T t = panelObj.AddComponent<T>();
        t.Init();
        t.ViewInit();
        return t;
    }

    public virtual void OnClosePanel(float t_time = 0f)
    {
        StartCoroutine(DetimeCloseGui(t_time));
    }

    protected IEnumerator DetimeCloseGui(float t_time)
    {
        // The order is released before the wait, so a panel opened during the delay already gets
        // the same value again.
        SingletonRenvilin<GameUIPanelController>.Instance.RemovePanelZorder();
        yield return new WaitForSeconds(t_time);
        Destroy(gameObject);
    }

    public virtual void PlayOpenPanelAni(PlayCompleteCallback playCompleteCallback = null, int type = 0)
    {
        Transition _open = m_mainUI.GetTransition("OpenPanel");
        if (playCompleteCallback != null)
        {
            _open.Play(playCompleteCallback);
        }
        else
        {
            _open.Play();
        }
    }

    /// <summary>
    /// Without a callback, the transition ends by closing the panel; a caller that passes its own
    /// callback must close the panel itself.
    /// </summary>
    public virtual void PlayClosePanelAni(PlayCompleteCallback playCompleteCallback, int type = 0)
    {
        Transition _close = m_mainUI.GetTransition("ClosePanel");
        if (playCompleteCallback != null)
        {
            _close.Play(1, 0f, playCompleteCallback);
        }
        else
        {
            _close.Play(1, 0f, (() =>
            {
                OnClosePanel();
            }));
        }
    }

    public bool IsAddGaryBackground()
    {
        // Added at child index 0 so the full-screen gray layer sits behind the panel's own
        // content; the method returns true in every case.
        GObject garyBackground = UIPackage.CreateObject("Common", "GaryBackground");
        garyBackground.SetSize(GRoot.inst.width, GRoot.inst.height);
        m_mainView.ui.AddChildAt(garyBackground, 0);
        return true;
    }

    protected abstract void ViewInit();

    protected virtual void ExtendInit()
    {
    }

    void Init()
    {
        // The package has to be added before CreateUI, which looks up the component by package and
        // component name.
        UIPackage.AddPackage(package.packagePath);
        ExtendInit();
        m_mainView = this.gameObject.AddComponent<UIPanel>();
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.packageName = package.packageName;
        m_mainView.componentName = package.componentName;
        m_mainView.CreateUI();
        m_mainUI = m_mainView.ui;
        m_zorder = SingletonRenvilin<GameUIPanelController>.Instance.AddPanelZorder();
        m_mainView.SetSortingOrder(m_zorder, true);
        m_mainUI.fairyBatching = true;
    }
}
