/*
 * Wraps the phb_dwts_1 panel. ConstructFromXML caches its images, two loaders, a text field, a
 * UI_phb_button_04, a UI_phb_ban_04 child named n34, and the OpenPanel, ClosePanel and t01
 * transitions. Callers play the transitions and fill the children through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_dwts_1 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_phb_ban_05;
		public FairyGUI.GImage m_n14;
		public UI_phb_button_04 m_phb_button_04;
		public FairyGUI.GImage m_n35;
		public FairyGUI.GLoader m_zzq_01;
		public UI_phb_ban_04 m_n34;
		public FairyGUI.GImage m_phb_ban_02;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GLoader m_zzq_02;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public FairyGUI.Transition m_t01;
		public const string URL = "ui://qsdv89oyip932l";

		public static UI_phb_dwts_1 CreateInstance()
		{
			return (UI_phb_dwts_1)UIPackage.CreateObject("Z_phb", "phb_dwts_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_phb_ban_05 = (FairyGUI.GImage)GetChild("phb_ban_05");
			m_n14 = (FairyGUI.GImage)GetChild("n14");
			// Both custom-typed children, here and n34 below, must be bound to their classes
			// before this panel is created, or the casts throw.
			m_phb_button_04 = (UI_phb_button_04)GetChild("phb_button_04");
			m_n35 = (FairyGUI.GImage)GetChild("n35");
			m_zzq_01 = (FairyGUI.GLoader)GetChild("zzq_01");
			m_n34 = (UI_phb_ban_04)GetChild("n34");
			m_phb_ban_02 = (FairyGUI.GImage)GetChild("phb_ban_02");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
			m_zzq_02 = (FairyGUI.GLoader)GetChild("zzq_02");
			// GetTransition returns null when the name is absent, so a renamed transition makes a
			// later Play call throw NullReferenceException.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
			m_t01 = GetTransition("t01");
		}
	}
}
