/*
 * Shows a logo menu view and plays its intro transition; after two seconds, a click on the menu
 * closes the panel and runs the registered callbacks.
 */
using FairyGUI;
using Talvenor.Cover;
using UnityEngine;

public class LogoPanel : BasePanelManager
{ 

    private UI_Menu m_menu;
    private SystemTools.VoidCallBack m_callBack;
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Cover", "Cover", "Menu");
        }
    }
    public void SetCallBack(SystemTools.VoidCallBack call)
    {
        // Delegates are combined, so each call adds another handler instead of replacing earlier
        // ones.
        m_callBack += call;
    }

    protected override void ViewInit()
    {
        Singleton<PanelManager>.GetInstance().LogoIsShow = true;
        m_menu = (UI_Menu)m_mainView.ui;
        PlayOpenPanelAni(null,0);
        m_menu.m_t1.Play();
        // Called by method name, so renaming BindEvent breaks the binding; clicks during the first
        // two seconds do nothing.
        Invoke("BindEvent", 2f);
        SetLogo();
    }

    private void BindEvent() {
        m_menu.onClick.Add(OnCloseClick);
    }

    private void SetLogo() {
        m_menu.m_loader_icon.url = UIPackage.GetItemURL("Cover", "logo2");
    }

    private void OnCloseClick()
    {
        OnClosePanel(0);
        // Null here means SetCallBack was never called.
        if (m_callBack != null)
        {
            m_callBack();
        }
        else {
            Debug.Log("回调为空");
        }
    }
}
