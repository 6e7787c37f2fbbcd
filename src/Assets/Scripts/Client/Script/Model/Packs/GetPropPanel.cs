/*
 * Turns a purchased shop box, a purchased gift, or a given item list into reward popups. Each
 * entry is sorted by SystemTools.WhatId: ordinary items go to one list, other ids go to the model
 * list, and bad ids are only logged. If there are model ids, a ModelPropPanel shows them first and
 * calls GetProp when it closes; otherwise GetProp runs at once. GetProp shows the items in a
 * FishPropPanel that closes this panel when dismissed. If there are no items, it closes this panel
 * directly.
 */
using System.Collections.Generic;
using Talvenor.Shop;
using UnityEngine;

public class GetPropPanel : BasePanelManager
{
	protected override PackageDat package
	{
		get { return new PackageDat("fairyGui/Main", "Main", "con_getProp"); }
	}

	/// <summary>
	/// Neither list is ever cleared, so a second SetId or SetItemId call on the same panel appends
	/// to the entries already collected.
	/// </summary>
	private List<itemInfo> item = new List<itemInfo>();
	private List<int> model = new List<int>();

	public GetPropPanel()
	{

	}

	protected override void ViewInit()
	{

	}

	public void SetId(int id)
	{
		List<itemInfo> prop = new List<itemInfo>();
		// The shop table is checked first, so an id in both tables goes through BuyShopBox. An id
		// in neither leaves prop empty, and the panel simply closes via GetProp.
		if (ReadXml.Instance.m_shop.ContainsKey(id))
		{
			prop = ShopSystem.GetInstance().BuyShopBox(id);
		}
		else if (ReadXml.Instance.m_allGift.ContainsKey(id))
		{
			prop = ShopSystem.GetInstance().BuyPropBox(id);
		}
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
	}

	public void SetItemId(List<itemInfo> prop)
	{
		for (int i = 0; i < prop.Count; i++)
		{
			IdType idType = SystemTools.WhatId(prop[i].itemid);
			switch (idType)
			{
				case IdType.ITEM:
					item.Add(prop[i]);
					// Only this path adds ordinary items to the inventory itself. SetId relies on
					// the Buy methods for that.
					Singleton<ItemSystem>.GetInstance().PlusItem(prop[i].itemid, prop[i].itemnum);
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
	}

	private void GetProp()
	{
		// With no ordinary items, the panel closes at once instead of waiting for a popup.
		if (item.Count != 0)
		{
			FishPropPanel fishPropPanel = CreatePanel<FishPropPanel>("FishPropPanel");
			fishPropPanel.SetProp(item);
			fishPropPanel.SetCloseCallBack(ClosePanel);
		}
		else
		{
			ClosePanel();
		}
	}

	private void ClosePanel()
	{
		OnClosePanel(0);
	}
}
