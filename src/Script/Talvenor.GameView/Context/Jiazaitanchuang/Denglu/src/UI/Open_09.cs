/*
 * Typed wrapper for the Open_09 button, used inside UI_Huodong_main_tj and UI_Huodong_main_vipban.
 * It caches image n3 and text field title_02 after the base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Open_09 : GButton
	{
		public GImage m_n3;
		public GTextField m_title_02;
		public const string URL = "ui://jx2h9magfv4b29";

		public static UI_Open_09 CreateInstance()
		{
			return (UI_Open_09)UIPackage.CreateObject("Denglu", "Open_09");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n3 = (GImage)GetChild("n3");
			m_title_02 = (GTextField)GetChild("title_02");
		}
	}
}
