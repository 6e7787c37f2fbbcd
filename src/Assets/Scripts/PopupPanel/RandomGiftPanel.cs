/*
 * Shows a timed gift pack offer with its icon, prices and a countdown that refreshes once per
 * second, and sells the pack through SDKMannger. After payment succeeds, the pack's contents are
 * split into model ids and ordinary items. The models appear first in ModelPropPanel and the items
 * next in FishPropPanel, with each panel's close callback opening the next one. The chain ends in
 * ClosePanel, which stops the countdown, closes this panel and runs the caller's close callback.
 */
using Talvenor.Shop;
using System.Collections.Generic;
using UnityEngine;
public class RandomGiftPanel : BasePanelManager
{

    UI_Libao_main m_gift;

    GiftData m_giftData;

    SystemTools.VoidCallBack m_closeCallBack;

    List<itemInfo> item = new List<itemInfo>();
    List<int> model = new List<int>();

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "Libao_main");
        }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call) 
    {
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        m_gift = (UI_Libao_main)m_mainView.ui;
        // UpdataTime reads m_giftData, which only SetGiftInfo assigns.
        InvokeRepeating("UpdataTime", 0, 1);
        m_gift.m_gift.m_OpenPanel.Play(BindEvent);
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

    protected override void ExtendInit()
    {
        FairyGUI.UIPackage.AddPackage("fairyGui/Prompt");
    }

    public void SetGiftInfo(GiftData data)
    {
        m_giftData = data;
        m_gift.m_gift.m_zzq_libao.url = FairyGUI.UIPackage.GetItemURL("Shop", data.m_gift.goods_icon);
        // The prices are appended to text already in the fields, so calling this a second time
        // appends them again.
        m_gift.m_gift.m_font_yuanjia.text += data.m_gift.goods_primecost + "元";
        m_gift.m_gift.m_font_xianjia.text += data.m_gift.goods_price + "元";
    }

    void BindEvent()
    {
        m_gift.m_gift.m_Open_06.onClick.Add(OnBuyClick);
        m_gift.m_gift.m_btn_close.onClick.Add(OnCloseClick);
    }
    void RemoveEvent()
    {
        m_gift.m_gift.m_Open_06.onClick.Add(OnBuyClick);
        m_gift.m_gift.m_btn_close.onClick.Add(OnCloseClick);
    }

    void UpdataTime()
    {
        // Remaining time is the lifetime minus the time elapsed since start. With m_existTime 600,
        // m_startTime 1000 and a current time of 1250, the label shows 350. Nothing clamps the
        // result once the time has run out.
        int countDown = m_giftData.m_existTime - (int)(GameTimeSystem.GetInstance().GetTime() - m_giftData.m_startTime);
        m_gift.m_gift.m_font_time.text = SystemTools.GetTimeString(countDown);
    }

    void OnBuyClick()
    {
        AudioManager.Instance.Play(141);
        SDKMannger.Instance.SetPayFunc(BuySuccessCall, null, m_giftData.m_gift.goods_id, -1);
    }

    void BuySuccessCall()
    {
        List<itemInfo> item1 = ShopSystem.GetInstance().BuyPropBox(m_giftData.m_gift.goods_id);
        for (int i = 0; i < item1.Count; i++)
        {
            // WhatId classifies each id: ITEM goes to the item list, NOTHING is only logged and
            // dropped, and any other type is treated as a model.
            switch (SystemTools.WhatId(item1[i].itemid))
            {
                case IdType.ITEM:
                    item.Add(item1[i]);
                    break;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！"+item1[i].itemid);
                    break;
                default:
                    model.Add(item1[i].itemid);
                    break;
            }
        }
        m_giftData.m_buy = true;
        ShopSystem.GetInstance().SaveGiftInfo();
        // Models are shown first, and GetProp runs when ModelPropPanel closes. If there are no
        // models, GetProp runs right away.
        if (model.Count != 0)
        {
            ModelPropPanel modelProp = CreatePanel<ModelPropPanel>("ModelPropPanel");
            modelProp.SetModelList(model);
            modelProp.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
    }

    void GetProp()
    {
        if (item.Count == 0)
        {
            ClosePanel();
            return;
        }
        FishPropPanel prop = CreatePanel<FishPropPanel>("FishPropPanel");
        prop.SetProp(item);
        prop.SetCloseCallBack(ClosePanel);
    }

    void OnCloseClick()
    {
        AudioManager.Instance.Play(137);
        m_gift.m_gift.m_ClosePanel.Play(ClosePanel);
    }

    void ClosePanel()
    {
        CancelInvoke("UpdataTime");
        OnClosePanel();
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
