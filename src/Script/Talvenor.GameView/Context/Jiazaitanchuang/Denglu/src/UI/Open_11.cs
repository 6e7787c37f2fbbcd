/*
 * Typed wrapper for the Open_11 button. It caches image Open_02_01 and text field title_02, which
 * the GButton title property does not write to.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Open_11 : GButton
	{
		public GImage m_Open_02_01;
		public GTextField m_title_02;
		public const string URL = "ui://jx2h9magte1a26";

		public static UI_Open_11 CreateInstance()
		{
			return (UI_Open_11)UIPackage.CreateObject("Denglu", "Open_11");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Open_02_01 = (GImage)GetChild("Open_02_01");
			m_title_02 = (GTextField)GetChild("title_02");
		}
	}
}
