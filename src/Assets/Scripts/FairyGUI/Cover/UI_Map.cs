/*
 * Binds the Cover package's Map component, fetching one controller, four named children and one
 * transition into typed fields after base construction; each field is null if its name is absent.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Map : GComponent
	{
		public Controller m_c1;
		public GGraph m_graph_water;
		public GImage m_map_05;
		public GImage m_n6;
		public GTextField m_Main_Title_02;
		public Transition m_t0;
		public const string URL = "ui://5sq14b0xukcmat";

		public static UI_Map CreateInstance()
		{
			return (UI_Map)UIPackage.CreateObject("Cover", "Map");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_graph_water = (GGraph)GetChild("graph_water");
			m_map_05 = (GImage)GetChild("map_05");
			m_n6 = (GImage)GetChild("n6");
			m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
			m_t0 = GetTransition("t0");
		}
	}
}
