/*
 * Unlocks or sells gift 1110, either by watching a rewarded video or by buying. The video path
 * disables all three buttons while the ad runs; on failure it restores them and shows a prompt,
 * and on success it logs the unlock, closes and runs the callbacks from SetAdvCall. The buy path
 * pays through SDKMannger when the gift's resourcetype is 104, or otherwise spends in-game
 * currency after MoneyEnough. Either way the box contents are split into items and model ids and
 * shown through ModelPropPanel and FishPropPanel, after which the panel plays m_t0 in reverse and
 * closes.
 */
using System.Collections.Generic;
using Talvenor.Shop;
using UnityEngine;
using static SystemTools;
public class RenZheAdvPanel : BasePanelManager
{
    protected UI_Renzhe m_panel;

    protected VoidCallBack m_advSuccessCall;


    private List<itemInfo> m_itemInfo = new List<itemInfo>();

    private List<int> m_modelInfo = new List<int>();

    /// <summary>
    /// Config key for the gift's prices and contents, read by ViewInit, OnBuyClick and
    /// BuySuccessCall.
    /// </summary>
    private int m_giftID = 1110;

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "Renzhe");
        }
    }

    public void SetAdvCall(VoidCallBack call)
    {
        m_advSuccessCall += call;
    }

    protected override void ViewInit()
    {
        m_panel = m_mainView.ui as UI_Renzhe;
        m_panel.m_t0.Play();
        BindEvent();
        gift data = ReadXml.Instance.m_allGift[m_giftID];
        if (data != null)
        {
            // += appends to the text the labels already carry, adding the original cost and the
            // current price, each followed by the currency character.
            m_panel.m_con_renzhe.m_font_yuanjia.text += data.goods_primecost.ToString() + "元";
            m_panel.m_con_renzhe.m_font_xianjia.text += data.goods_price.ToString() + "元";
        }
        // When video ads are off, controller m_c1 switches to index 1.
        if (!SDKMannger.Instance.getIsOpenViodeAD())
        {
            m_panel.m_con_renzhe.m_c1.selectedIndex = 1;
        }
    }
    protected override void ExtendInit()
    {
        FairyGUI.UIPackage.AddPackage("fairyGui/Box");
    }

    protected void BindEvent()
    {
        m_panel.m_con_renzhe.m_btn_adv.onClick.Add(OnAdvClick);
        m_panel.m_con_renzhe.m_shop_button_new.onClick.Add(OnBuyClick);
        m_panel.m_con_renzhe.m_btn_close.onClick.Add(OnCloseClick);
    }

    protected void RemoveEvent()
    {
        m_panel.m_con_renzhe.m_btn_adv.onClick.Remove(OnAdvClick);
        m_panel.m_con_renzhe.m_shop_button_new.onClick.Remove(OnBuyClick);
        m_panel.m_con_renzhe.m_btn_close.onClick.Remove(OnCloseClick);
    }

    protected void ClosePanel()
    {
        OnClosePanel();
    }

    protected void OnAdvClick()
    {
        if (SDKMannger.Instance.getIsOpenViodeAD())
        {
            // Removing every handler blocks repeated clicks while the ad is pending. AdvFaild
            // binds the handlers again, and AdvSuccess closes the panel instead.
            RemoveEvent();
            SDKMannger.Instance.onLookAdGetReward(AdvSuccess, AdvFaild);
        }
    }

    private void AdvFaild()
    {
        BindEvent();
        PromptPanel p = CreatePanel<PromptPanel>("PromptPanel");
        // Picks one of two prompt texts depending on SDKMannger.IsOpnVideoAD.
        if (SDKMannger.IsOpnVideoAD)
        {
            p.SetPrompt("暂时没有视频可看啦，\n过一会再来哦！");
        }
        else
        {
            p.SetPrompt("“点击查看”后,\n才能游玩哦！");
        }
    }
    private void AdvSuccess()
    {
        UMengMannger.Instance.logADUnlockJinJieModel();
        // The panel closes before the success callbacks run.
        OnClosePanel();
        if (m_advSuccessCall != null)
        {
            m_advSuccessCall();
        }
    }

    protected void OnBuyClick()
    {
        AudioManager.Instance.Play(137);
        gift data = ReadXml.Instance.m_allGift[m_giftID];
        if (data != null)
        {
            // Resourcetype 104 goes to external payment, and the box is granted in BuySuccessCall.
            // Any other type is checked against the player's currency of
            // GetMoneyType(resourcetype) for goods_price.
            if (data.resourcetype == 104)
            {
                SDKMannger.Instance.SetPayFunc(BuySuccessCall, null, m_giftID);
            }
            else if (MoneyEnough(GetMoneyType(data.resourcetype), data.goods_price))
            {
                List<itemInfo> info = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftID);
                for (int j = 0; j < info.Count; j++)
                {
                    switch (WhatId(info[j].itemid))
                    {
                        case IdType.ITEM:
                            m_itemInfo.Add(info[j]);
                            break;
                        case IdType.NOTHING:
                            Debug.Log("id填写错误！" + info[j].itemid);
                            break;
                        default:
                            m_modelInfo.Add(info[j].itemid);
                            break;
                    }
                }
                // In this branch ModelPropPanel opens whatever the model count; closing it leads
                // to GetProp.
                ModelPropPanel m = CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
                m.SetModelList(m_modelInfo);
                m.SetCloseCallBack(GetProp);
            }
            else
            {
                PromptPanel p = CreatePanel<PromptPanel>("PromptPanel", -5f);
                p.SetPrompt("货币不足哦!");
            }
        }

    }

    protected void OnCloseClick()
    {
        m_panel.m_t0.PlayReverse(ClosePanel);
    }

    private void BuySuccessCall()
    {
        // Payment success callback. It grants the box and sorts the contents as in the currency
        // branch, then shows the model panel only when there are models and otherwise goes
        // straight to GetProp.
        List<itemInfo> info = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftID);
        for (int j = 0; j < info.Count; j++)
        {
            switch (WhatId(info[j].itemid))
            {
                case IdType.ITEM:
                    m_itemInfo.Add(info[j]);
                    break;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！" + info[j].itemid);
                    break;
                default:
                    m_modelInfo.Add(info[j].itemid);
                    break;
            }
        }
        if (m_modelInfo.Count > 0)
        {
            ModelPropPanel m = CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            m.SetModelList(m_modelInfo);
            m.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
    }

    private void GetProp()
    {
        if (m_itemInfo.Count != 0)
        {
            FishPropPanel p = CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            p.SetProp(m_itemInfo);
            // Closing FishPropPanel runs OnCloseClick, so both branches end with m_t0 reversed and
            // the panel closed.
            p.SetCloseCallBack(OnCloseClick);
        }
        else
        {
            m_panel.m_t0.PlayReverse(ClosePanel);
        }
    }
}
