/*
 * Typed view of the FishBox package's Aquarium_01 panel. After base construction, ConstructFromXML
 * caches two controllers, the fish box list, several graph placeholders, the nested title, arrow,
 * list and button extensions, and five transitions. The nested fields are cast to other FishBox
 * extension classes. FishBoxBinder.BindAll must therefore have registered those items before this
 * panel is created, or construction throws on a cast.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Aquarium_01 : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GList m_list_fishbox;
		public GGraph m_graph_effect;
		public GGraph m_graph_ball;
		public UI_Chest_Title_01 m_Aquarium_01_01;
		public UI_Main_Title m_Aquarium_01_02;
		public GGraph m_graph_zha;
		public GImage m_Aquarium_01_04;
		public GImage m_Aquarium_01_06;
		public UI_Up m_Aquarium_01_10;
		public GImage m_Aquarium_01_05;
		public GTextField m_Aquarium_01_07;
		public GTextField m_Open_03_03;
		public UI_button_01 m_btn_levelUp;
		public UI_Left m_Aquarium_01_08;
		public UI_Right m_Aquarium_01_09;
		public GGraph m_graph_fly;
		public Transition m_t0;
		public Transition m_ClosePanel;
		public Transition m_OpenPanel;
		public Transition m_fly;
		public Transition m_levelUp;
		public const string URL = "ui://5oflkrkngdnw1f";

		public static UI_Aquarium_01 CreateInstance()
		{
			return (UI_Aquarium_01)UIPackage.CreateObject("FishBox", "Aquarium_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Children, controllers and transitions exist only after the base call has parsed the
			// XML, so it must run first.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_list_fishbox = (GList)GetChild("list_fishbox");
			m_graph_effect = (GGraph)GetChild("graph_effect");
			m_graph_ball = (GGraph)GetChild("graph_ball");
			m_Aquarium_01_01 = (UI_Chest_Title_01)GetChild("Aquarium_01_01");
			m_Aquarium_01_02 = (UI_Main_Title)GetChild("Aquarium_01_02");
			m_graph_zha = (GGraph)GetChild("graph_zha");
			m_Aquarium_01_04 = (GImage)GetChild("Aquarium_01_04");
			m_Aquarium_01_06 = (GImage)GetChild("Aquarium_01_06");
			m_Aquarium_01_10 = (UI_Up)GetChild("Aquarium_01_10");
			m_Aquarium_01_05 = (GImage)GetChild("Aquarium_01_05");
			m_Aquarium_01_07 = (GTextField)GetChild("Aquarium_01_07");
			m_Open_03_03 = (GTextField)GetChild("Open_03_03");
			m_btn_levelUp = (UI_button_01)GetChild("btn_levelUp");
			m_Aquarium_01_08 = (UI_Left)GetChild("Aquarium_01_08");
			m_Aquarium_01_09 = (UI_Right)GetChild("Aquarium_01_09");
			m_graph_fly = (GGraph)GetChild("graph_fly");
			// GetTransition returns null for a name the component lacks, which leaves that field
			// null rather than failing.
			m_t0 = GetTransition("t0");
			m_ClosePanel = GetTransition("ClosePanel");
			m_OpenPanel = GetTransition("OpenPanel");
			m_fly = GetTransition("fly");
			m_levelUp = GetTransition("levelUp");
		}
	}
}
