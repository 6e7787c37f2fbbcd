/*
 * GButton subclass for phb_button_06 that caches two controllers, button and c1, two images and a
 * nested UI_phb_button_07.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_button_06 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public UI_phb_button_07 m_phb_button_07;
		public const string URL = "ui://qsdv89oytq9l1t";

		public static UI_phb_button_06 CreateInstance()
		{
			return (UI_phb_button_06)UIPackage.CreateObject("Z_phb", "phb_button_06");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			// The controller c1 is separate from the button controller that GButton drives.
			m_c1 = GetController("c1");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			// Throws InvalidCastException unless phb_button_07 was bound to UI_phb_button_07
			// before this button was built.
			m_phb_button_07 = (UI_phb_button_07)GetChild("phb_button_07");
		}
	}
}
