/*
 * Binds a FairyGUI component from package "Z_phb" to typed fields. CreateInstance builds it from
 * the package, and building it runs ConstructFromXML. ConstructFromXML calls the base class first,
 * then looks up each child and the controller by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_ban_01 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_phb_ban_02;
		public UI_phb_ban_00 m_phb_ban_00;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GImage m_n6;
		public FairyGUI.GImage m_n8;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GTextField m_Main_Title_01;
		public FairyGUI.GTextField m_Main_Title_02;
		public FairyGUI.GTextField m_Main_Title_03;
		public FairyGUI.GLoader m_zzq_01;
		public FairyGUI.GLoader m_zzq_02;
		public FairyGUI.GTextField m_font_03;
		public FairyGUI.GTextField m_font_03_2;
		public const string URL = "ui://qsdv89oytq9lx";

		public static UI_phb_ban_01 CreateInstance()
		{
			// The cast throws InvalidCastException if the package item is not built as this class.
			return (UI_phb_ban_01)UIPackage.CreateObject("Z_phb", "phb_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must come first, because the children and controller that the lookups below read are
			// created here.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_phb_ban_02 = (FairyGUI.GImage)GetChild("phb_ban_02");
			m_phb_ban_00 = (UI_phb_ban_00)GetChild("phb_ban_00");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_n3 = (FairyGUI.GImage)GetChild("n3");
			m_n4 = (FairyGUI.GImage)GetChild("n4");
			m_n5 = (FairyGUI.GImage)GetChild("n5");
			m_n6 = (FairyGUI.GImage)GetChild("n6");
			m_n8 = (FairyGUI.GImage)GetChild("n8");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
			m_Main_Title_01 = (FairyGUI.GTextField)GetChild("Main_Title_01");
			m_Main_Title_02 = (FairyGUI.GTextField)GetChild("Main_Title_02");
			m_Main_Title_03 = (FairyGUI.GTextField)GetChild("Main_Title_03");
			m_zzq_01 = (FairyGUI.GLoader)GetChild("zzq_01");
			m_zzq_02 = (FairyGUI.GLoader)GetChild("zzq_02");
			m_font_03 = (FairyGUI.GTextField)GetChild("font_03");
			// Bound by position rather than name: index 17 is the eighteenth child in display
			// order. Reordering children changes which object lands here, and the cast throws if
			// that child is not a text field.
			m_font_03_2 = (FairyGUI.GTextField)GetChildAt(17);
		}
	}
}
