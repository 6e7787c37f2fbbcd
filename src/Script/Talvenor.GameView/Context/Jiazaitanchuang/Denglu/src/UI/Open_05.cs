/*
 * Typed wrapper for the Open_05 button, caching its image and its title_01 text field after the
 * base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Open_05 : GButton
	{
		public GImage m_Open_01_01;
		public GTextField m_title_01;
		public const string URL = "ui://jx2h9magt29h2h";

		public static UI_Open_05 CreateInstance()
		{
			return (UI_Open_05)UIPackage.CreateObject("Denglu", "Open_05");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Open_01_01 = (GImage)GetChild("Open_01_01");
			// GButton's title property binds only a child named title, so the text of title_01 has
			// to be set through this field.
			m_title_01 = (GTextField)GetChild("title_01");
		}
	}
}
