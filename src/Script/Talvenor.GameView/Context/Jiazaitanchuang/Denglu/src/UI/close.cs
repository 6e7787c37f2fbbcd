/*
 * Typed wrapper for the close button of UI_Huodong_main_tanchu_1, caching its button controller
 * and two images.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_close : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://jx2h9magnl9u23";

		public static UI_close CreateInstance()
		{
			return (UI_close)UIPackage.CreateObject("Denglu", "close");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// This is the controller GButton switches between its press states, so reading it
			// gives the button's current visual state.
			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
