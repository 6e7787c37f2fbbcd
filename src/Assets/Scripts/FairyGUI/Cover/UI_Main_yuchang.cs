/*
 * Binds the Cover package's Main_yuchang component. CreateInstance builds it by name, and
 * ConstructFromXML then fetches two controllers, thirty-three named children and four transitions
 * into typed public fields. Six children are bound only as plain GComponent, and the rest use
 * their specific types. A renamed child leaves its field null, and a child of the wrong type makes
 * its cast throw partway through construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Main_yuchang : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GGraph m_graph_touch;
		/// <summary>
		/// These con_ children are cast only to GComponent, so callers get no typed subfields and
		/// reach their contents through GComponent methods such as GetChild.
		/// </summary>
		public GComponent m_con_clock;
		public GComponent m_con_lockPrompt;
		public GComponent m_con_levelUp;
		public GComponent m_con_visitRoleProp;
		public GComponent m_con_Buildclock;
		public GComponent m_con_fishProp;
		public GImage m_n0;
		public UI_Shop m_Main_09;
		public UI_Set_icon m_Main_19;
		public UI_shouchong m_btn_recharge;
		public GImage m_n4;
		public GImage m_n5;
		public GTextField m_font_01;
		public GImage m_n8;
		public GTextField m_Main_Title_05;
		public UI_yc_chuizi m_yc_chuizi;
		public UI_yc_heart m_yc_heart;
		public UI_yc_button_00 m_yc_button_00;
		public UI_yc_button_01 m_yc_button_01;
		public UI_yc_button_02 m_yc_button_02;
		public UI_Task_Button_new2 m_Task_Button_new2;
		public GLoader m_zzq_01;
		/// <summary>
		/// Reuses the UI_Left button type under the child name btn_left, so its images and
		/// transition are reachable through that class's fields.
		/// </summary>
		public UI_Left m_btn_left;
		public UI_yc_yangzhi m_yc_yangzhi;
		public UI_yc_canguan m_yc_canguan;
		public UI_yc_button_00_1 m_yc_button_00_1;
		public GImage m_n28;
		public GGraph m_eff;
		public UI_con_role m_con_role;
		public UI_yc_newbutton_06 m_yc_newbutton_06;
		public UI_yc_cover_button_02 m_yc_cover_button_02;
		public UI_free_zuan m_free_zuan;
		public Transition m_jiantou;
		public Transition m_OpenPanel;
		public Transition m_xin;
		public Transition m_shuzi;
		public const string URL = "ui://5sq14b0xnuo1co";

		public static UI_Main_yuchang CreateInstance()
		{
			return (UI_Main_yuchang)UIPackage.CreateObject("Cover", "Main_yuchang");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Base construction runs first, and the controllers, children and transitions are
			// bound by name only afterwards.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_graph_touch = (GGraph)GetChild("graph_touch");
			m_con_clock = (GComponent)GetChild("con_clock");
			m_con_lockPrompt = (GComponent)GetChild("con_lockPrompt");
			m_con_levelUp = (GComponent)GetChild("con_levelUp");
			m_con_visitRoleProp = (GComponent)GetChild("con_visitRoleProp");
			m_con_Buildclock = (GComponent)GetChild("con_Buildclock");
			m_con_fishProp = (GComponent)GetChild("con_fishProp");
			m_n0 = (GImage)GetChild("n0");
			m_Main_09 = (UI_Shop)GetChild("Main_09");
			m_Main_19 = (UI_Set_icon)GetChild("Main_19");
			m_btn_recharge = (UI_shouchong)GetChild("btn_recharge");
			m_n4 = (GImage)GetChild("n4");
			m_n5 = (GImage)GetChild("n5");
			m_font_01 = (GTextField)GetChild("font_01");
			m_n8 = (GImage)GetChild("n8");
			m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
			m_yc_chuizi = (UI_yc_chuizi)GetChild("yc_chuizi");
			m_yc_heart = (UI_yc_heart)GetChild("yc_heart");
			m_yc_button_00 = (UI_yc_button_00)GetChild("yc_button_00");
			m_yc_button_01 = (UI_yc_button_01)GetChild("yc_button_01");
			m_yc_button_02 = (UI_yc_button_02)GetChild("yc_button_02");
			m_Task_Button_new2 = (UI_Task_Button_new2)GetChild("Task_Button_new2");
			m_zzq_01 = (GLoader)GetChild("zzq_01");
			m_btn_left = (UI_Left)GetChild("btn_left");
			m_yc_yangzhi = (UI_yc_yangzhi)GetChild("yc_yangzhi");
			m_yc_canguan = (UI_yc_canguan)GetChild("yc_canguan");
			m_yc_button_00_1 = (UI_yc_button_00_1)GetChild("yc_button_00_1");
			m_n28 = (GImage)GetChild("n28");
			m_eff = (GGraph)GetChild("eff");
			m_con_role = (UI_con_role)GetChild("con_role");
			m_yc_newbutton_06 = (UI_yc_newbutton_06)GetChild("yc_newbutton_06");
			m_yc_cover_button_02 = (UI_yc_cover_button_02)GetChild("yc_cover_button_02");
			m_free_zuan = (UI_free_zuan)GetChild("free_zuan");
			// Transition lookups return null for names the component does not define, so callers
			// should not assume these four exist if the package changes.
			m_jiantou = GetTransition("jiantou");
			m_OpenPanel = GetTransition("OpenPanel");
			m_xin = GetTransition("xin");
			m_shuzi = GetTransition("shuzi");
		}
	}
}
