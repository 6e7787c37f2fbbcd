/*
 * GButton subclass for phb_button_05 that caches the controller named button and the images n1 and
 * n2.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_button_05 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://qsdv89oytq9l1r";

		public static UI_phb_button_05 CreateInstance()
		{
			return (UI_phb_button_05)UIPackage.CreateObject("Z_phb", "phb_button_05");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Refers to the controller GButton drives by state, so reading its page tells which
			// state is shown.
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
		}
	}
}
