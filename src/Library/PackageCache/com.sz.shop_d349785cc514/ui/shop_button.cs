/*
 * Typed GButton wrapper for the Shop package's shop_button. CreateInstance builds it, and
 * ConstructFromXML keeps its "button" controller and its n1 and n2 images once the base has built
 * them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_button: GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://5g8lhliijbev12";

		public UI_shop_button()
		{
		}

		public static UI_shop_button CreateInstance()
		{
			return (UI_shop_button)UIPackage.CreateObject("Shop", "shop_button");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
