/*
 * Binds the Shop package's shop_shiwan_02main component. Its shop_ban_shiwan_03 child is the typed
 * panel defined above, whose own fields are filled when that child is constructed. n1 is kept as a
 * plain GComponent.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_shiwan_02main: GComponent
	{
		public GComponent m_n1;
		public UI_shop_ban_shiwan_03 m_shop_ban_shiwan_03;
		public const string URL = "ui://5g8lhliimbav48";

		public UI_shop_shiwan_02main()
		{
		}

		public static UI_shop_shiwan_02main CreateInstance()
		{
			return (UI_shop_shiwan_02main)UIPackage.CreateObject("Shop", "shop_shiwan_02main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GComponent)GetChild("n1");
			m_shop_ban_shiwan_03 = (UI_shop_ban_shiwan_03)GetChild("shop_ban_shiwan_03");
		}
	}
}
