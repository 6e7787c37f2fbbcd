/*
 * Gives typed access to the Shop package's shop_ban_shiwan_022 component. CreateInstance builds
 * it, and ConstructFromXML keeps its shop_button_shiwan child once the base has created the
 * children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_ban_shiwan_022: GComponent
	{
		public UI_shop_button_shiwan m_shop_button_shiwan;
		public const string URL = "ui://5g8lhliimbav3t";

		public UI_shop_ban_shiwan_022()
		{
		}

		public static UI_shop_ban_shiwan_022 CreateInstance()
		{
			return (UI_shop_ban_shiwan_022)UIPackage.CreateObject("Shop", "shop_ban_shiwan_022");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_shop_button_shiwan = (UI_shop_button_shiwan)GetChild("shop_button_shiwan");
		}
	}
}
