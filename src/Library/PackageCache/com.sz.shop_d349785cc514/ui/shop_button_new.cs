/*
 * Typed button binding for the Shop package's shop_button_new. CreateInstance builds it, and
 * ConstructFromXML caches the n0 image and the title_01 text field after the base creates them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_button_new: GButton
	{
		public GImage m_n0;
		public GTextField m_title_01;
		public const string URL = "ui://5g8lhliiolxn39";

		public UI_shop_button_new()
		{
		}

		public static UI_shop_button_new CreateInstance()
		{
			return (UI_shop_button_new)UIPackage.CreateObject("Shop", "shop_button_new");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_title_01 = (GTextField)GetChild("title_01");
		}
	}
}
