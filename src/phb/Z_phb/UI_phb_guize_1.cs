/*
 * Wraps the phb_guize_1 panel. After the base setup it caches three images, a text field, a list,
 * a button and the OpenPanel and ClosePanel transitions. UI_con_rankRole holds one of these as its
 * con_role child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_guize_1 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_Rank_02;
		public FairyGUI.GImage m_Rank_03;
		public FairyGUI.GImage m_Rank_04;
		public FairyGUI.GTextField m_Rank_05;
		public FairyGUI.GList m_Rank_07;
		public FairyGUI.GButton m_Rank_08;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://qsdv89oyhdma2r";

		public static UI_phb_guize_1 CreateInstance()
		{
			return (UI_phb_guize_1)UIPackage.CreateObject("Z_phb", "phb_guize_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Rank_02 = (FairyGUI.GImage)GetChild("Rank_02");
			m_Rank_03 = (FairyGUI.GImage)GetChild("Rank_03");
			m_Rank_04 = (FairyGUI.GImage)GetChild("Rank_04");
			m_Rank_05 = (FairyGUI.GTextField)GetChild("Rank_05");
			// The field only gives access to the list. Callers fill its items.
			m_Rank_07 = (FairyGUI.GList)GetChild("Rank_07");
			m_Rank_08 = (FairyGUI.GButton)GetChild("Rank_08");
			// Either transition field is null if the XML lacks that name.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
