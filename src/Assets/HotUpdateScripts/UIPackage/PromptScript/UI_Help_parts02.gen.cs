/*
 * A GButton subclass for the Help_parts02 item. It caches the Help_parts_04 and Help_parts_05
 * images and the Help_parts_06 text field once the base build has created them.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Help_parts02 : GButton
	{
		public GImage m_Help_parts_04;
		public GImage m_Help_parts_05;
		public GTextField m_Help_parts_06;
		public const string URL = "ui://5qisuaa9quul1m";

		public static UI_Help_parts02 CreateInstance()
		{
			return (UI_Help_parts02)UIPackage.CreateObject("Prompt", "Help_parts02");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_Help_parts_04 = (GImage)GetChild("Help_parts_04");
			m_Help_parts_05 = (GImage)GetChild("Help_parts_05");
			m_Help_parts_06 = (GTextField)GetChild("Help_parts_06");
		}
	}
}
