/*
 * Binds the Shop package's shop_banner_main component to typed fields: its c1 controller, a
 * loader, two text fields, a line image and an n5 button. ConstructFromXML fills them after the
 * base has built the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_banner_main: GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_01;
		public GTextField m_font_yuanjia01;
		public GTextField m_font_yuanjia02;
		public GImage m_shop_line;
		public UI_shop_button_new3 m_n5;
		public const string URL = "ui://5g8lhliifwh93j";

		public UI_shop_banner_main()
		{
		}

		public static UI_shop_banner_main CreateInstance()
		{
			return (UI_shop_banner_main)UIPackage.CreateObject("Shop", "shop_banner_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GetController looks the controller up by name. If the component has no c1, m_c1 ends
			// up null.
			m_c1 = GetController("c1");
			m_zzq_01 = (GLoader)GetChild("zzq_01");
			m_font_yuanjia01 = (GTextField)GetChild("font_yuanjia01");
			m_font_yuanjia02 = (GTextField)GetChild("font_yuanjia02");
			m_shop_line = (GImage)GetChild("shop_line");
			m_n5 = (UI_shop_button_new3)GetChild("n5");
		}
	}
}
