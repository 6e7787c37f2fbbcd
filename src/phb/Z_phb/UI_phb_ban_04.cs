/*
 * Groups five UI_phb_stars children and the controller c1 of the phb_ban_04 item. Each stars cast
 * needs UI_phb_stars bound to its item beforehand.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_ban_04 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public UI_phb_stars m_phb_stars_01;
		public UI_phb_stars m_phb_stars_02;
		public UI_phb_stars m_phb_stars_03;
		public UI_phb_stars m_phb_stars_04;
		public UI_phb_stars m_phb_stars_05;
		public const string URL = "ui://qsdv89oytq9l1u";

		public static UI_phb_ban_04 CreateInstance()
		{
			return (UI_phb_ban_04)UIPackage.CreateObject("Z_phb", "phb_ban_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			// GetChild returns null for an absent name, so a layout with fewer stars leaves the
			// later fields null.
			m_phb_stars_01 = (UI_phb_stars)GetChild("phb_stars_01");
			m_phb_stars_02 = (UI_phb_stars)GetChild("phb_stars_02");
			m_phb_stars_03 = (UI_phb_stars)GetChild("phb_stars_03");
			m_phb_stars_04 = (UI_phb_stars)GetChild("phb_stars_04");
			m_phb_stars_05 = (UI_phb_stars)GetChild("phb_stars_05");
		}
	}
}
