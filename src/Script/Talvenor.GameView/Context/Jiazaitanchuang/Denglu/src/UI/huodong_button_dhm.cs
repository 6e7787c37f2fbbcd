/*
 * Typed wrapper for the huodong_button_dhm button, with the same child names and types as
 * UI_huodong_button_cz but its own package item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_huodong_button_dhm : GButton
	{
		public Controller m_button;
		public Controller m_c1;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_title_0;
		public GTextField m_title_1;
		public GImage m_n5;
		public const string URL = "ui://jx2h9magpntp1l";

		public static UI_huodong_button_dhm CreateInstance()
		{
			return (UI_huodong_button_dhm)UIPackage.CreateObject("Denglu", "huodong_button_dhm");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			// Because these fields are named title_0 and title_1 rather than title, assigning the
			// GButton title property leaves both unchanged.
			m_title_0 = (GTextField)GetChild("title_0");
			m_title_1 = (GTextField)GetChild("title_1");
			m_n5 = (GImage)GetChild("n5");
		}
	}
}
