/*
 * Typed wrapper for the phb_ban_00 item that caches two images and two text fields by name after
 * the base setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_ban_00 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_Main_Title_05;
		public FairyGUI.GImage m_n4;
		public const string URL = "ui://qsdv89oytq9lz";

		public static UI_phb_ban_00 CreateInstance()
		{
			return (UI_phb_ban_00)UIPackage.CreateObject("Z_phb", "phb_ban_00");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GImage)GetChild("n0");
			// A name absent from the XML leaves the field null. A child of another type makes the
			// cast throw InvalidCastException.
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_Main_Title_05 = (FairyGUI.GTextField)GetChild("Main_Title_05");
			m_n4 = (FairyGUI.GImage)GetChild("n4");
		}
	}
}
