/*
 * Wraps the phb_ban_02 item, caching the controller c1, six images, three text fields and two
 * loaders by name after the base setup. The field named font_num sits between the two loaders and
 * is filled the same way as the others.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_ban_02 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GImage m_n7;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_Main_Title_05;
		public FairyGUI.GTextField m_Main_Title_02;
		public FairyGUI.GLoader m_zzq_01;
		public FairyGUI.GTextField m_font_num;
		public FairyGUI.GLoader m_zzq_02;
		public const string URL = "ui://qsdv89oytq9l10";

		public static UI_phb_ban_02 CreateInstance()
		{
			return (UI_phb_ban_02)UIPackage.CreateObject("Z_phb", "phb_ban_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Null if no controller named c1 exists in this item's XML.
			m_c1 = GetController("c1");
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_n3 = (FairyGUI.GImage)GetChild("n3");
			m_n7 = (FairyGUI.GImage)GetChild("n7");
			m_n4 = (FairyGUI.GImage)GetChild("n4");
			// Each lookup searches this component's direct children by name. A missing name yields
			// null rather than an exception.
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_Main_Title_05 = (FairyGUI.GTextField)GetChild("Main_Title_05");
			m_Main_Title_02 = (FairyGUI.GTextField)GetChild("Main_Title_02");
			// Loaders show content from their url, which callers set through these fields.
			m_zzq_01 = (FairyGUI.GLoader)GetChild("zzq_01");
			m_font_num = (FairyGUI.GTextField)GetChild("font_num");
			m_zzq_02 = (FairyGUI.GLoader)GetChild("zzq_02");
		}
	}
}
