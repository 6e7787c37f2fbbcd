/*
 * Wraps the yc_siyang component. ConstructFromXML runs the base build and then caches one
 * controller and twenty-two children: seven images, two lists, eight text fields, three nested
 * Fish_up components, a loader and a graph. Unlike UI_yc_main_siyang, it fetches no transitions.
 */
namespace Talvenor.Prompt
{
	public class UI_yc_siyang : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GList m_Up_01;
		public FairyGUI.GList m_list_wupin;
		public FairyGUI.GTextField m_Aquariu_Eject_01_01;
		public FairyGUI.GTextField m_Aquariu_Eject_01_02;
		public FairyGUI.GTextField m_Aquariu_Eject_01_03;
		public FairyGUI.GTextField m_Aquariu_Eject_01_04;
		public FairyGUI.GTextField m_Aquariu_Eject_01_05;
		public FairyGUI.GTextField m_Aquariu_Eject_01_06;
		public FairyGUI.GImage m_n15;
		public UI_Fish_up m_n16;
		public UI_Fish_up_1 m_n17;
		public UI_Fish_up_2 m_n18;
		public FairyGUI.GLoader m_zzq_fish;
		public FairyGUI.GTextField m_font_before;
		public FairyGUI.GTextField m_font_after;
		public FairyGUI.GGraph m_eff;
		public const string URL = "ui://5qisuaa9lod44q";

		public static UI_yc_siyang CreateInstance()
		{
			return (UI_yc_siyang)FairyGUI.UIPackage.CreateObject("Prompt","yc_siyang");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_n3 = (FairyGUI.GImage)GetChild("n3");
			m_n4 = (FairyGUI.GImage)GetChild("n4");
			m_n5 = (FairyGUI.GImage)GetChild("n5");
			// Up_01 has the same name as UI_Up's list child, but here it is looked up directly on
			// this component rather than through a UI_Up wrapper.
			m_Up_01 = (FairyGUI.GList)GetChild("Up_01");
			m_list_wupin = (FairyGUI.GList)GetChild("list_wupin");
			// UI_black uses the name Aquariu_Eject_01_01 for a UI_blackback, while here it is a
			// GTextField. Lookups are scoped to each component, so the two do not clash.
			m_Aquariu_Eject_01_01 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_01_01");
			m_Aquariu_Eject_01_02 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_01_02");
			m_Aquariu_Eject_01_03 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_01_03");
			m_Aquariu_Eject_01_04 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_01_04");
			m_Aquariu_Eject_01_05 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_01_05");
			m_Aquariu_Eject_01_06 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_01_06");
			m_n15 = (FairyGUI.GImage)GetChild("n15");
			// n16, n17 and n18 each use a distinct class, so each resource must be bound to its
			// own type for these casts to hold.
			m_n16 = (UI_Fish_up)GetChild("n16");
			m_n17 = (UI_Fish_up_1)GetChild("n17");
			m_n18 = (UI_Fish_up_2)GetChild("n18");
			// zzq_fish is a GLoader, so what it shows comes from the url assigned to it, not from
			// a fixed image.
			m_zzq_fish = (FairyGUI.GLoader)GetChild("zzq_fish");
			m_font_before = (FairyGUI.GTextField)GetChild("font_before");
			m_font_after = (FairyGUI.GTextField)GetChild("font_after");
			m_eff = (FairyGUI.GGraph)GetChild("eff");
		}
	}
}
