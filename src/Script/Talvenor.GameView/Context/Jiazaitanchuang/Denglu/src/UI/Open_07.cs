/*
 * Typed wrapper for the Open_07 button, caching its button controller, three images and two text
 * fields once FairyGUI has constructed it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Open_07 : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_font_num;
		public GTextField m_font_buqian;
		public GImage m_n6;
		public const string URL = "ui://jx2h9magegkhc";

		public static UI_Open_07 CreateInstance()
		{
			return (UI_Open_07)UIPackage.CreateObject("Denglu", "Open_07");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GButton itself switches the controller named button to show press and hover states.
			// This field is therefore the controller the base class drives, and setting it by hand
			// competes with that.
			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_font_num = (GTextField)GetChild("font_num");
			// Neither text field is named title, so the GButton title property leaves both
			// untouched.
			m_font_buqian = (GTextField)GetChild("font_buqian");
			m_n6 = (GImage)GetChild("n6");
		}
	}
}
