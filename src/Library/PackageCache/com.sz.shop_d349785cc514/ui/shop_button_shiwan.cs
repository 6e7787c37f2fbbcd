/*
 * Binds the Shop package's shop_button_shiwan component. Although its name suggests a button, it
 * derives from plain GComponent rather than GButton. ConstructFromXML keeps two images, the
 * font_time text field and the t0 transition, all looked up by name after the base has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
	public class UI_shop_button_shiwan: GComponent
	{
		public GImage m_n0;
		public GImage m_n1;
		public GTextField m_font_time;
		public Transition m_t0;
		public const string URL = "ui://5g8lhliimbav3u";

		public UI_shop_button_shiwan()
		{
		}

		public static UI_shop_button_shiwan CreateInstance()
		{
			return (UI_shop_button_shiwan)UIPackage.CreateObject("Shop", "shop_button_shiwan");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_font_time = (GTextField)GetChild("font_time");
			m_t0 = GetTransition("t0");
		}
	}
}
