/*
 * Gives typed access to the Aquariu_Eject_01_1 item. ConstructFromXML looks up each named child
 * once and stores it in a field, so callers can reach the text fields, loaders, the wupin list and
 * the nested UI_Up, UI_Close and three Fish_up buttons without repeated name lookups. The nested
 * fields are typed correctly only if PromptBinder.BindAll registered those classes before this
 * item was built.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Aquariu_Eject_01_1 : GComponent
	{
		/// <summary>
		/// Holds the controller named c1. GetController returns null when the item has none, so
		/// check before setting its selected index.
		/// </summary>
		public Controller m_c1;
		public GImage m_Aquariu_Eject_01_02;
		public GImage m_n41;
		public GImage m_Aquariu_Eject_01_03;
		public GLoader m_Aquariu_Eject_01_05;
		public GGraph m_graph_eff;
		public UI_Up m_Aquariu_Eject_01_06;
		public GTextField m_Aquariu_Eject_01_07;
		public GTextField m_Aquariu_Eject_01_09;
		public GTextField m_Aquariu_Eject_01_10;
		public GTextField m_Aquariu_Eject_01_12;
		public GTextField m_Aquariu_Eject_01_13;
		public GImage m_n42;
		public GTextField m_Aquariu_Eject_01_15;
		public GImage m_Aquariu_Eject_01_20;
		public UI_Fish_up m_Aquariu_Eject_01_23;
		public GTextField m_Aquariu_Eject_01_17;
		public UI_Close m_Aquariu_Eject_01_04;
		public GList m_list_wupin;
		public GLoader m_Aquariu_Eject_01_08;
		public UI_Fish_up_1 m_Fish_up_1;
		public UI_Fish_up_2 m_Fish_up_2;
		public GTextField m_Aquariu_Eject_01_000;
		public GTextField m_Aquariu_Eject_01_122;
		/// <summary>
		/// OpenPanel and ClosePanel are transitions defined on the item. Callers play them; this
		/// class never does.
		/// </summary>
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9hswl1y";

		public static UI_Aquariu_Eject_01_1 CreateInstance()
		{
			return (UI_Aquariu_Eject_01_1)UIPackage.CreateObject("Prompt", "Aquariu_Eject_01_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// base.ConstructFromXML must run first, because it creates the children that the
			// following GetChild calls look up by name. A name missing from the item leaves its
			// field null, while a child of a different type makes the cast throw.
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_Aquariu_Eject_01_02 = (GImage)GetChild("Aquariu_Eject_01_02");
			m_n41 = (GImage)GetChild("n41");
			m_Aquariu_Eject_01_03 = (GImage)GetChild("Aquariu_Eject_01_03");
			m_Aquariu_Eject_01_05 = (GLoader)GetChild("Aquariu_Eject_01_05");
			m_graph_eff = (GGraph)GetChild("graph_eff");
			m_Aquariu_Eject_01_06 = (UI_Up)GetChild("Aquariu_Eject_01_06");
			m_Aquariu_Eject_01_07 = (GTextField)GetChild("Aquariu_Eject_01_07");
			m_Aquariu_Eject_01_09 = (GTextField)GetChild("Aquariu_Eject_01_09");
			m_Aquariu_Eject_01_10 = (GTextField)GetChild("Aquariu_Eject_01_10");
			m_Aquariu_Eject_01_12 = (GTextField)GetChild("Aquariu_Eject_01_12");
			m_Aquariu_Eject_01_13 = (GTextField)GetChild("Aquariu_Eject_01_13");
			m_n42 = (GImage)GetChild("n42");
			m_Aquariu_Eject_01_15 = (GTextField)GetChild("Aquariu_Eject_01_15");
			m_Aquariu_Eject_01_20 = (GImage)GetChild("Aquariu_Eject_01_20");
			m_Aquariu_Eject_01_23 = (UI_Fish_up)GetChild("Aquariu_Eject_01_23");
			m_Aquariu_Eject_01_17 = (GTextField)GetChild("Aquariu_Eject_01_17");
			m_Aquariu_Eject_01_04 = (UI_Close)GetChild("Aquariu_Eject_01_04");
			m_list_wupin = (GList)GetChild("list_wupin");
			m_Aquariu_Eject_01_08 = (GLoader)GetChild("Aquariu_Eject_01_08");
			m_Fish_up_1 = (UI_Fish_up_1)GetChild("Fish_up_1");
			m_Fish_up_2 = (UI_Fish_up_2)GetChild("Fish_up_2");
			m_Aquariu_Eject_01_000 = (GTextField)GetChild("Aquariu_Eject_01_000");
			m_Aquariu_Eject_01_122 = (GTextField)GetChild("Aquariu_Eject_01_122");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
