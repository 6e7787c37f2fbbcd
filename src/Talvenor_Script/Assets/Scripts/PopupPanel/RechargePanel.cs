/*
 * Shows the recharge offer and switches between two pages according to ShopSystem's RechargeData.
 * Claiming the reward sets RechargeData to GOTPROP, calls BuyPropBox(1103) and shows a role model
 * in ModelPropPanel, then the remaining items in FishPropPanel. Closing FishPropPanel ends in
 * ClosePanel. The shop button opens ShopPanel and refreshes the page when ShopPanel closes.
 */
using Talvenor.Shop;
using UnityEngine;
public class RechargePanel : BasePanelManager{

    UI_Recharge_main m_charge;

    SystemTools.VoidCallBack m_closeCallBack;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "Recharge_main");
        }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call) 
    {
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        m_charge = (UI_Recharge_main)m_mainView.ui;
        m_charge.m_shop.m_OpenPanel.Play(BindEvent);
        InitBtn();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (m_zorder == GameUIPanelController.Instance.GetOrder())
            {
                OnCloseClick();
            }
        }
    }

    void InitBtn()
    {
        // Page 0 is shown only for RECHARGE, and every other value shows page 1. This also runs as
        // ShopPanel's close callback, so changes made there show up here.
        if (ShopSystem.GetInstance().RechargeData == RechargeType.RECHARGE)
            m_charge.m_shop.m_c1.selectedIndex = 0;
        else
            m_charge.m_shop.m_c1.selectedIndex = 1;
    }

    protected override void ExtendInit()
    {
        FairyGUI.UIPackage.AddPackage("fairyGui/Cover");
    }

    void BindEvent()
    {
        m_charge.m_shop.m_Close.onClick.Add(OnCloseClick);
        m_charge.m_shop.m_btn_Get.onClick.Add(OnGetPropClick);
        m_charge.m_shop.m_btn_shop.onClick.Add(OnGotoShopClick);
    }

    void OnCloseClick()
    {
        AudioManager.Instance.Play(141);
        m_charge.m_shop.m_ClosePanel.Play(ClosePanel);
    }

    void ClosePanel()
    {
        // Here the caller's callback runs before OnClosePanel.
        if (m_closeCallBack != null)
            m_closeCallBack();
        OnClosePanel();
    }

    void OnGetPropClick()
    {
        AudioManager.Instance.Play(141);
        // This is set before anything is granted, so a later InitBtn shows page 1.
        ShopSystem.GetInstance().RechargeData = RechargeType.GOTPROP;
        ShopSystem.GetInstance().BuyPropBox(1103);
        ModelPropPanel mp = CreatePanel<ModelPropPanel>("ModelPropPanel");
        mp.SetModel(ShopSystem.GetInstance().GetRechargeRoleInfo().itemid);
        mp.SetCloseCallBack(GetOtherProp);
    }

    void GetOtherProp()
    {
        FishPropPanel fpp = CreatePanel<FishPropPanel>("FishPropPanel");
        fpp.SetProp(ShopSystem.GetInstance().GetRechargeInfo());
        fpp.SetCloseCallBack(ClosePanel);
    }

    void OnGotoShopClick()
    {
        AudioManager.Instance.Play(141);
        ShopPanel shopPanel = CreatePanel<ShopPanel>("ShopPanel");
        shopPanel.SetCloseCallBack(InitBtn);
    }
}
