/*
 * Typed wrapper for the Open_13 button held by UI_Huodong_main_vipban. It caches image n3 and text
 * field title_02 after the base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Open_13 : GButton
	{
		public GImage m_n3;
		public GTextField m_title_02;
		public const string URL = "ui://jx2h9magm58w2x";

		public static UI_Open_13 CreateInstance()
		{
			return (UI_Open_13)UIPackage.CreateObject("Denglu", "Open_13");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n3 = (GImage)GetChild("n3");
			m_title_02 = (GTextField)GetChild("title_02");
		}
	}
}
