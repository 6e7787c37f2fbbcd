/*
 * A GButton subclass for the Fish_up item. After the base build, it caches two images, the
 * Fish_up_05 and Fish_up_06 text fields and the Fish_up_04 loader. A missing child name leaves its
 * field null.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Fish_up : GButton
	{
		public GImage m_Fish_up_01;
		public GTextField m_Fish_up_05;
		public GTextField m_Fish_up_06;
		public GLoader m_Fish_up_04;
		public GImage m_n9;
		public const string URL = "ui://5qisuaa9e5r3o";

		public static UI_Fish_up CreateInstance()
		{
			return (UI_Fish_up)UIPackage.CreateObject("Prompt", "Fish_up");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_Fish_up_01 = (GImage)GetChild("Fish_up_01");
			m_Fish_up_05 = (GTextField)GetChild("Fish_up_05");
			m_Fish_up_06 = (GTextField)GetChild("Fish_up_06");
			m_Fish_up_04 = (GLoader)GetChild("Fish_up_04");
			m_n9 = (GImage)GetChild("n9");
		}
	}
}
