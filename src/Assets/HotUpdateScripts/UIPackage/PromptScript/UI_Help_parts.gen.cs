/*
 * A GButton subclass for the Help_parts item. After the base build, it caches two images and the
 * Help_parts_02 text field by name, and a missing name leaves the field null.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Help_parts : GButton
	{
		public GImage m_Help_parts_01;
		public GTextField m_Help_parts_02;
		public GImage m_Help_parts_03;
		public const string URL = "ui://5qisuaa9e5r31a";

		public static UI_Help_parts CreateInstance()
		{
			return (UI_Help_parts)UIPackage.CreateObject("Prompt", "Help_parts");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_Help_parts_01 = (GImage)GetChild("Help_parts_01");
			m_Help_parts_02 = (GTextField)GetChild("Help_parts_02");
			m_Help_parts_03 = (GImage)GetChild("Help_parts_03");
		}
	}
}
