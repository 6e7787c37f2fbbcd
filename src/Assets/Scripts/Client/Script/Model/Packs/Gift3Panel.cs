/*
 * Shows a gift offer whose layout depends on the gift id. Its buttons are bound only after the
 * opening transition ends. SetGiftId writes into m_panel, so it must run after ViewInit. The left
 * button plays the close transition and may open a TryGift4Panel countdown. The other two buttons
 * start the same payment. Its success callback, SDKCall, buys the box, shows model and item
 * popups, starts the close transition and fires m_call.
 */
using System.Collections.Generic;
using Talvenor.Shop;
using UnityEngine;

public class Gift3Panel : BasePanelManager
{
    private UI_shop_shiwan_01main m_panel;
    private int m_giftId;
    /// <summary>
    /// Invoked once per successful payment, after the close transition has started.
    /// </summary>
    public SystemTools.VoidCallBack m_call;
    /// <summary>
    /// These lists are never cleared, so a second successful payment appends to the entries from
    /// the first.
    /// </summary>
    private List<itemInfo> item = new List<itemInfo>();
    private List<int> model = new List<int>();

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_shiwan_01main"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_shop_shiwan_01main)m_mainView.ui;
        // Binding in the completion callback means clicks during the opening animation do nothing.
        m_panel.m_shop_ban_shiwan_01.m_OpenPanel.Play(BindEvent);
    }

    private void BindEvent()
    {
        m_panel.m_shop_ban_shiwan_01.m_shop_button_new_1.onClick.Add(OnC1LClick);
        m_panel.m_shop_ban_shiwan_01.m_shop_button_new4.onClick.Add(OnC1RClick);
        m_panel.m_shop_ban_shiwan_01.m_shop_button_new.onClick.Add(OnBuyClick);

    }


    public void SetGiftId(int giftId)
    {
        m_giftId = giftId;
        gift info = ShopSystem.GetInstance().GetGiftInfo(giftId);

        // Gift 1132 uses controller page 0 with one price on the right button. Every other gift
        // uses page 1 with the original and current prices.
        if (giftId == 1132)
        {
            m_panel.m_shop_ban_shiwan_01.m_c1.selectedIndex = 0;
            m_panel.m_shop_ban_shiwan_01.m_shop_button_new4.m_title_01.text = info.goods_price.ToString() + "元";
        }
        else
        {
            m_panel.m_shop_ban_shiwan_01.m_c1.selectedIndex = 1;
            // += appends to the text already in the field, so calling SetGiftId again repeats the
            // prices.
            m_panel.m_shop_ban_shiwan_01.m_font_yuanjia.text += info.goods_primecost.ToString() + "元";
            m_panel.m_shop_ban_shiwan_01.m_font_xianjia.text += info.goods_price.ToString() + "元";
        }
    }

    private void OnC1LClick()
    {
        m_panel.m_shop_ban_shiwan_01.m_ClosePanel.Play(ClosePanel);
        // For gift 1132, the stored time is set if it is still 0, even when the countdown panel
        // already exists.
        if (m_giftId == 1132 && PlayerInfoSystem.GetInstance().GetDisTalvenorTime() == 0L)
        {
            PlayerInfoSystem.GetInstance().SetDisTalvenorTime();
        }
        // The block runs only when no GameObject named TryGift4Panel exists, so a second countdown
        // is not opened alongside one already found.
        if (GameObject.Find("TryGift4Panel") == null)
        {
            if (PlayerInfoSystem.GetInstance().GetDisTalvenorTime() == 0L)
            {
                PlayerInfoSystem.GetInstance().SetDisTalvenorTime();
            }
            if (GameTimeSystem.GetInstance().TimeIsNet())
            {
                TryGift4Panel tryGift4 = CreatePanel<TryGift4Panel>("TryGift4Panel", 0);
                // Remaining time is the stored time minus the current time, cast to int. For
                // example, a stored time of 1000 and a current time of 400 give 600.
                tryGift4.SetTime((int)(PlayerInfoSystem.GetInstance().GetDisTalvenorTime() - GameTimeSystem.GetInstance().GetTime()));
            }
        }
    }
    private void OnC1RClick()
    {
        // Both buy buttons start an identical payment for m_giftId, with null passed as the second
        // callback.
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId);
    }
    private void OnBuyClick()
    {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId);
    }
    
    private void SDKCall()
    {
        List<itemInfo> prop = ShopSystem.GetInstance().BuyPropBox(m_giftId);
        for (int i = 0; i < prop.Count; i++)
        {
            IdType idType = SystemTools.WhatId(prop[i].itemid);
            switch (idType)
            {
                case IdType.ITEM:
                    item.Add(prop[i]);
                    break;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！" + prop[i].itemid);
                    break;
                default:
                    model.Add(prop[i].itemid);
                    break;
            }
        }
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
        // The close transition starts even while the popups are open, and ClosePanel runs when it
        // ends.
        m_panel.m_shop_ban_shiwan_01.m_ClosePanel.Play(ClosePanel);
        if (m_call != null)
        {
            m_call();
        }
    }
    private void GetProp()
    {
        // No close call is needed when there are no items, because the transition above already
        // closes the panel.
        if (item.Count != 0)
        {
            FishPropPanel fishPropPanel = CreatePanel<FishPropPanel>("FishPropPanel");
            fishPropPanel.SetProp(item);
        }
    }
    private void ClosePanel()
    {
        OnClosePanel(0);
    }


}
