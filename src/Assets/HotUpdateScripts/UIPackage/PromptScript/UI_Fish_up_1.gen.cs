/*
 * A GButton subclass for Fish_up_1. It uses the same Fish_up_04 loader and Fish_up_05 and
 * Fish_up_06 text-field names as UI_Fish_up, but its images are named n14 and n13. All lookups
 * follow the base build.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Fish_up_1 : GButton
	{
		public GImage m_n14;
		public GTextField m_Fish_up_05;
		public GTextField m_Fish_up_06;
		public GLoader m_Fish_up_04;
		public GImage m_n13;
		public const string URL = "ui://5qisuaa9z2nm2u";

		public static UI_Fish_up_1 CreateInstance()
		{
			return (UI_Fish_up_1)UIPackage.CreateObject("Prompt", "Fish_up_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n14 = (GImage)GetChild("n14");
			m_Fish_up_05 = (GTextField)GetChild("Fish_up_05");
			m_Fish_up_06 = (GTextField)GetChild("Fish_up_06");
			m_Fish_up_04 = (GLoader)GetChild("Fish_up_04");
			m_n13 = (GImage)GetChild("n13");
		}
	}
}
