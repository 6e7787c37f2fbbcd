/*
 * Wraps the phb_main item, caching the image phb_black and the nested UI_phb_main_1 panel after
 * the base setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_main : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_phb_black;
		public UI_phb_main_1 m_phb_main_1;
		public const string URL = "ui://qsdv89oytq9l12";

		public static UI_phb_main CreateInstance()
		{
			return (UI_phb_main)UIPackage.CreateObject("Z_phb", "phb_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_phb_black = (FairyGUI.GImage)GetChild("phb_black");
			// Throws InvalidCastException unless phb_main_1 is bound to UI_phb_main_1 first.
			m_phb_main_1 = (UI_phb_main_1)GetChild("phb_main_1");
		}
	}
}
