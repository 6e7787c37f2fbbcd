/*
 * Presents one gift pack, chosen by id, with its icon, original price and current price, and
 * handles buying it. A purchase goes through SDKMannger when resourcetype is 104. Otherwise it
 * goes straight through ShopSystem if the player has enough of the matching currency. The returned
 * rewards are split into plain items and model ids. Model ids are shown first in a ModelPropPanel,
 * then GetProp shows the plain items in a FishPropPanel, and the panel closes last. SetFaceInfo
 * writes into m_panel, so it must be called after ViewInit has run.
 */
using System.Collections.Generic;
using FairyGUI;
using static SystemTools;
using Talvenor.Shop;
using UnityEngine;

public class NewGiftRRPanel : BasePanelManager
{
    UI_shop_ban_new m_panel;
    int m_giftID;
    VoidCallBack m_closeCall;
	/// <summary>
	/// When set, closing or declining runs this handler instead of playing the close animation.
	/// </summary>
	VoidCallBack m_giveupCall;
	List<itemInfo> m_itemInfo = new List<itemInfo>();
	List<int> m_modelInfo = new List<int>();
	public NewGiftRRPanel()
    {
		
    }
	public void SetGiveUpCall(VoidCallBack call)
	{
		m_giveupCall += call;
	}
	public void SetCloseCall(VoidCallBack call)
	{
		m_closeCall += call;
	}
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop", "Shop", "shop_ban_new");
        }
    }
	
    protected override void ViewInit()
    {
        m_panel = (UI_shop_ban_new)m_mainView.ui;
        m_panel.m_shop_ban_new_1.m_OpenPanel.Play(BindEvent);
    }

    public void SetFaceInfo(int giftID)
    {
        m_giftID = giftID;
        gift g = ReadXml.Instance.m_allGift[giftID];
        if (g != null)
        {
            m_panel.m_shop_ban_new_1.m_zzq_libao.url = UIPackage.GetItemURL("Shop", g.goods_icon);
            // Appends to the label's existing text rather than replacing it, followed by the 元
            // unit.
            m_panel.m_shop_ban_new_1.m_font_yuanjia.text +=  g.goods_primecost.ToString() + "元";
            m_panel.m_shop_ban_new_1.m_font_xianjia.text +=  g.goods_price.ToString() + "元";


        }
    }
    void BindEvent()
    {
		m_panel.m_shop_ban_new_1.m_btn_close.onClick.Add(OnCloseClick);
        m_panel.m_shop_ban_new_1.m_shop_button_new.onClick.Add(OnBuyClick);
        m_panel.m_shop_ban_new_1.m_shop_button_new_1.onClick.Add(OnCloseClick);    
    }

    void ClosePanel()
    {
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
    }

	void OnCloseClick()
    {
		AudioManager.Instance.Play((int)SoundName.System);
		if (m_giveupCall != null)
		{
			m_giveupCall ();
		}
		else
		{
			m_panel.m_shop_ban_new_1.m_ClosePanel.Play(ClosePanel);
		}
    }
    void OnBuyClick()
    {
		AudioManager.Instance.Play((int)SoundName.System);
		gift g = ReadXml.Instance.m_allGift[m_giftID];
        if (g != null)
        {
		
			if(g.resourcetype==104)
			{
				//平台
				SDKMannger.Instance.SetPayFunc(BuySuccessCall,null,m_giftID);
			}
			else if (SystemTools.MoneyEnough(SystemTools.GetMoneyType(g.resourcetype), g.goods_price))//单机
			{
				// Rewards are sorted by WhatId: ITEM entries go to m_itemInfo, NOTHING entries are
				// only logged, and every other type is kept as a model id.
				List<itemInfo> str = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftID);
				for (int i = 0; i < str.Count; i++)
				{
					switch (SystemTools.WhatId(str[i].itemid))
					{
					case IdType.ITEM:
						m_itemInfo.Add(str[i]);
						break;
					case IdType.NOTHING:
						Debug.Log("id填写错误！" + str[i].itemid);
						break;
					default:
						m_modelInfo.Add(str[i].itemid);
						break;
					}
				}
				// Unlike BuySuccessCall, this opens ModelPropPanel even when no model ids were
				// collected. GetProp runs when that panel closes.
				ModelPropPanel panel = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel",-5.0f);
				panel.SetModelList(m_modelInfo);
				panel.SetCloseCallBack(GetProp);
			}
			else
			{
				PromptPanel n = BasePanelManager.CreatePanel<PromptPanel>("PromptPanel",-5.0f);
				n.SetPrompt("货币不足哦!");
			}
				
        }
    }

	/// <summary>
	/// Runs after the SDK payment reports success. It grants the gift the same way as a direct
	/// purchase, but skips ModelPropPanel when there are no model rewards.
	/// </summary>
	void BuySuccessCall()
	{
		
		//打开显示
		List<itemInfo> str = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftID);
		for (int i = 0; i < str.Count; i++)
		{
			switch (SystemTools.WhatId(str[i].itemid))
			{
				case IdType.ITEM:
					m_itemInfo.Add(str[i]);
					break;
				case IdType.NOTHING:
					Debug.Log("id填写错误！" + str[i].itemid);
					break;
				default:
					m_modelInfo.Add(str[i].itemid);
					break;
			}
		}
		if (m_modelInfo.Count > 0)
		{
			ModelPropPanel panel = BasePanelManager.CreatePanel<ModelPropPanel>("ModelPropPanel", -5.0f);
			panel.SetModelList(m_modelInfo);
			panel.SetCloseCallBack(GetProp);
		}
		else
		{
			GetProp();
		}
	}

	void GetProp()
	{

		if (m_itemInfo.Count != 0)
		{
			FishPropPanel panel = BasePanelManager.CreatePanel<FishPropPanel>("FishPropPanel", -5.0f);
			panel.SetProp(m_itemInfo);
			// Closing the item panel goes through OnCloseClick, so the give-up handler, if set,
			// runs in place of the close animation.
			panel.SetCloseCallBack(OnCloseClick);
		}
		else
		{
			m_panel.m_shop_ban_new_1.m_ClosePanel.Play(ClosePanel);
		}
	}
}
