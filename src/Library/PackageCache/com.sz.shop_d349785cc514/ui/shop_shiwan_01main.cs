/*
 * Binds the Shop package's shop_shiwan_01main component. ConstructFromXML keeps its n4 graph and
 * its shop_ban_shiwan_01 child, which is cast to that typed class after the base has created it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_shiwan_01main: GComponent
	{
		public GGraph m_n4;
		public UI_shop_ban_shiwan_01 m_shop_ban_shiwan_01;
		public const string URL = "ui://5g8lhliimbav3s";

		public UI_shop_shiwan_01main()
		{
		}

		public static UI_shop_shiwan_01main CreateInstance()
		{
			return (UI_shop_shiwan_01main)UIPackage.CreateObject("Shop", "shop_shiwan_01main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (GGraph)GetChild("n4");
			m_shop_ban_shiwan_01 = (UI_shop_ban_shiwan_01)GetChild("shop_ban_shiwan_01");
		}
	}
}
