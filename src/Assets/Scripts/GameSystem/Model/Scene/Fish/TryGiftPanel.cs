/*
 * Shows a tabbed trial-gift shop window where each tab loads one of the gifts 1134, 1135 or 1136.
 * InitFace stores the current gift id and shows its price, and the pay buttons hand that id to the
 * SDK. On purchase, SDKCall sorts the bought entries into items and models. Any models are shown
 * first, then the items after the model panel closes.
 */
using FairyGUI;
using System.Collections.Generic;
using Talvenor.Shop;
using UnityEngine;

public class TryGiftPanel : BasePanelManager
{
    private UI_shop_shiwan_02main m_panel;
    private int m_giftId;
    /// <summary>
    /// These collect purchase results in SDKCall: item entries for FishPropPanel and other ids for
    /// ModelPropPanel.
    /// </summary>
    private List<itemInfo> item = new List<itemInfo>();
    private List<int> model = new List<int>();

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "shop_shiwan_02main");
        }
    }
    protected override void ViewInit()
    {
        m_panel = (UI_shop_shiwan_02main)m_mainView.ui;
        // Buttons are bound only when the opening animation completes, so clicks during the
        // animation do nothing.
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play(BindEvent);
        InitFace(1134);
    }

    private void InitFace(int giftId)
    {
        m_giftId = giftId;
        // Sets m_giftId, which every pay handler reads. The three price buttons all show the same
        // gift price followed by "元".
        gift gift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(giftId);
        m_panel.m_shop_ban_shiwan_03.m_zzq_libao.url = UIPackage.GetItemURL("Shop", gift.goods_icon);
        m_panel.m_shop_ban_shiwan_03.m_n18.m_title_01.text = gift.goods_price + "元";
        m_panel.m_shop_ban_shiwan_03.m_n35.m_title_01.text = gift.goods_price + "元";
        m_panel.m_shop_ban_shiwan_03.m_n36.m_title_01.text = gift.goods_price + "元";
    }

    private void BindEvent()
    {
        m_panel.m_shop_ban_shiwan_03.m_n20.onClick.Add(OnC0LClick);
        m_panel.m_shop_ban_shiwan_03.m_n25.onClick.Add(OnC0RClick);

        m_panel.m_shop_ban_shiwan_03.m_n21.onClick.Add(OnC1LClick);
        m_panel.m_shop_ban_shiwan_03.m_n18.onClick.Add(OnC1RClick);

        m_panel.m_shop_ban_shiwan_03.m_n22.onClick.Add(OnC2LClick);
        m_panel.m_shop_ban_shiwan_03.m_n35.onClick.Add(OnC2RClick);
        m_panel.m_shop_ban_shiwan_03.m_shop_button_new_1.onClick.Add(OnResumeClick);

        m_panel.m_shop_ban_shiwan_03.m_n36.onClick.Add(OnC3RClick);


        m_panel.m_shop_ban_shiwan_03.m_n29.onClick.Add(OnC4LClick);
        m_panel.m_shop_ban_shiwan_03.m_n30.onClick.Add(OnC4RClick);
    }

    /// <summary>
    /// The C0, C1 and C2 left buttons each switch m_c1 to page 1, 2 or 3 and load gifts 1134, 1135
    /// or 1136 in turn.
    /// </summary>
    private void OnC0LClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 1;
        InitFace(1134);
    }

    private void OnC0RClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 1;
        InitFace(1134);
    }

    private void OnC1LClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 2;
        InitFace(1135);
    }

    private void OnC1RClick()
    {
        // Pays for whichever gift InitFace loaded last. The C2 and C3 pay buttons do the same.
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId);
    }

    private void OnC2LClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 3;
        InitFace(1136);
    }

    private void OnC2RClick()
    {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId);
    }

    /// <summary>
    /// Switches to page 4 without changing m_giftId.
    /// </summary>
    private void OnResumeClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 4;
    }

    private void OnC3RClick()
    {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId);
    }

    /// <summary>
    /// Closes only after the close animation has finished playing.
    /// </summary>
    private void OnC4LClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_ClosePanel.Play(ClosePanel);
    }

    /// <summary>
    /// Returns to page 3 but leaves m_giftId as it was.
    /// </summary>
    private void OnC4RClick()
    {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 3;
    }

    private void ClosePanel()
    {
        OnClosePanel(0);
    }

    private void SDKCall()
    {
        // Each result is routed by WhatId: ITEM goes to the item list, NOTHING is only logged, and
        // any other type is kept as a model id.
        List<itemInfo> list = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftId);
        for (int i = 0; i < list.Count; i++)
        {
            switch (SystemTools.WhatId(list[i].itemid))
            {
                case IdType.ITEM:
                    item.Add(list[i]);
                    break;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！" + list[i].itemid);
                    break;
                default:
                    model.Add(list[i].itemid);
                    break;
            }
        }
        // With models present, items are shown only after ModelPropPanel closes and calls GetProp.
        // Otherwise items are shown right away.
        if (model.Count != 0)
        {
            ModelPropPanel obj = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            obj.SetModelList(model);
            obj.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
        // The close animation starts whichever branch was taken above.
        m_panel.m_shop_ban_shiwan_03.m_ClosePanel.Play(ClosePanel);
    }

    private void GetProp()
    {
        // Does nothing when the purchase produced no ITEM entries.
        if (item.Count != 0)
        {
            FishPropPanel obj = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            obj.SetProp(item);
        }
    }

}
