/*
 * GButton subclass for phb_button_01 that also caches the controller c1, the image n1 and two
 * nested buttons, G0_3 and G0_4.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_button_01 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GButton m_G0_3;
		public FairyGUI.GButton m_G0_4;
		public const string URL = "ui://qsdv89oytq9ls";

		public static UI_phb_button_01 CreateInstance()
		{
			return (UI_phb_button_01)UIPackage.CreateObject("Z_phb", "phb_button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call first sets up GButton's own behaviour from the XML, then the extra
			// children are cached.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_G0_3 = (FairyGUI.GButton)GetChild("G0_3");
			m_G0_4 = (FairyGUI.GButton)GetChild("G0_4");
		}
	}
}
