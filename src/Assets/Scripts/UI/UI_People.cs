/*
 * Binds the People component of the Main package to typed fields, so other code can reach its
 * controllers, children and transitions without looking them up by name. CreateInstance asks
 * UIPackage for the object, and FairyGUI calls ConstructFromXML while building it, which fills
 * every field by name. The fields stay null until that call has run. A name absent from the
 * package leaves its field null rather than failing.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_People : GComponent
	{
		public Controller m_c1;
		public Controller m_black;
		public Controller m_desc;
		public Controller m_kiss;
		public GImage m_People_02;
		public GImage m_People_05;
		public GImage m_People_16_1;
		public GGraph m_graph_light;
		public UI_Chest_Title_02 m_People_01;
		public GGraph m_graph_levelUpEff;
		public GList m_list_model;
		public GGraph m_graph_touch;
		public UI_Left m_People_03;
		public UI_Right m_People_04;
		public UI_People_Choice_01 m_People_09;
		public GImage m_People_10;
		public GList m_People_11;
		public GTextField m_People_12;
		public GTextField m_People_13;
		public UI_black_1 m_con_black;
		public GImage m_n43;
		public GTextField m_font_desc;
		public GImage m_n45;
		public GTextField m_font_desc1;
		public GGraph m_graph_kiss;
		public UI_jineng m_jineng;
		public UI_ben_jiesuo m_ben_jiesuo;
		public GButton m_free_zuan;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		/// <summary>
		/// FairyGUI resource URL of this component; it can be passed to
		/// UIPackage.CreateObjectFromURL in place of the package and item names.
		/// </summary>
		public const string URL = "ui://5l7enwowgdnw11";

		public static UI_People CreateInstance()
		{
			// The cast holds only when this class is registered as the extension for the item;
			// otherwise the package returns a plain GComponent and the cast throws
			// InvalidCastException.
			return (UI_People)UIPackage.CreateObject("Main", "People");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children, controllers and transitions already exist when this hook runs, so each
			// lookup below finds them by name. Each cast throws if a child in the package has a
			// different type.
			m_c1 = GetController("c1");
			m_black = GetController("black");
			m_desc = GetController("desc");
			m_kiss = GetController("kiss");
			m_People_02 = (GImage)GetChild("People_02");
			m_People_05 = (GImage)GetChild("People_05");
			m_People_16_1 = (GImage)GetChild("People_16_1");
			m_graph_light = (GGraph)GetChild("graph_light");
			m_People_01 = (UI_Chest_Title_02)GetChild("People_01");
			m_graph_levelUpEff = (GGraph)GetChild("graph_levelUpEff");
			m_list_model = (GList)GetChild("list_model");
			m_graph_touch = (GGraph)GetChild("graph_touch");
			m_People_03 = (UI_Left)GetChild("People_03");
			m_People_04 = (UI_Right)GetChild("People_04");
			m_People_09 = (UI_People_Choice_01)GetChild("People_09");
			m_People_10 = (GImage)GetChild("People_10");
			m_People_11 = (GList)GetChild("People_11");
			m_People_12 = (GTextField)GetChild("People_12");
			m_People_13 = (GTextField)GetChild("People_13");
			m_con_black = (UI_black_1)GetChild("con_black");
			m_n43 = (GImage)GetChild("n43");
			m_font_desc = (GTextField)GetChild("font_desc");
			m_n45 = (GImage)GetChild("n45");
			m_font_desc1 = (GTextField)GetChild("font_desc1");
			m_graph_kiss = (GGraph)GetChild("graph_kiss");
			m_jineng = (UI_jineng)GetChild("jineng");
			m_ben_jiesuo = (UI_ben_jiesuo)GetChild("ben_jiesuo");
			m_free_zuan = (GButton)GetChild("free_zuan");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
