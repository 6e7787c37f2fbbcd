/*
 * Binds the Cover package's Main_new component. CreateInstance builds it by package and resource
 * name. ConstructFromXML then fetches two controllers, forty-three named children and four
 * transitions into typed public fields. Each field stays valid only while the package keeps the
 * child's exact name and type. A missing name leaves the field null, and a mismatched type makes
 * the cast throw partway through construction, leaving the fields after it unset.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Main_new : GComponent
	{
		/// <summary>
		/// c1 and c2 are looked up separately; each is null if the component defines no controller
		/// with that name.
		/// </summary>
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_Main_01;
		public GImage m_n72;
		public GImage m_Main_yun;
		public GImage m_n73;
		public GList m_list_map;
		public GImage m_Main_40_2;
		public GGraph m_graph_water;
		public GGraph m_graph_lang;
		public UI_A_renzhe m_A_renzhe;
		public UI_Chest_icon m_Main_05;
		public GGraph m_graph_motorEff;
		public GGraph m_graph_motor;
		public GImage m_n89;
		public UI_tanhao m_motor_prompt;
		public GImage m_n75;
		public GGraph m_graph_role;
		public UI_tanhao m_role_prompt;
		public UI_currency_01 m_Main_03;
		public UI_shuizuguan m_shuizuguan;
		public UI_Shop m_Main_09;
		public UI_G0 m_Main_10;
		public UI_Set_icon m_Main_19;
		public UI_Main_Title m_Main_20;
		public GGraph m_graph_touchMotor;
		public GGraph m_graph_touchRole;
		public UI_Right m_Main_12;
		public UI_Main_10_1 m_Main_10_1;
		public UI_Left m_Main_11;
		public UI_Denglu_button m_sign;
		public UI_shouchong m_btn_recharge;
		public UI_xianshi m_btn_random;
		public UI_Main_10_1 m_m_Info;
		public GImage m_n90;
		public GImage m_n91;
		public GTextField m_font_01;
		public GTextField m_Main_Title_05;
		public GImage m_n94;
		public UI_Task_Button_new m_Task_Button_new;
		public UI_phb_button m_n98;
		/// <summary>
		/// Bound as a GLoader rather than an image, so code can change what it shows through its
		/// url at run time.
		/// </summary>
		public GLoader m_zzq_01;
		public UI_G0_1 m_n100;
		public UI_yc_cover_button_07 m_yc_cover_button_07;
		public UI_free_zuan m_free_zuan;
		public Transition m_t0;
		public Transition m_t1;
		public Transition m_out;
		public Transition m_in;
		public const string URL = "ui://5sq14b0xtq9lc9";

		public static UI_Main_new CreateInstance()
		{
			return (UI_Main_new)UIPackage.CreateObject("Cover", "Main_new");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base construction runs before any field is bound, so every lookup below happens
			// on a component the base has already set up.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_Main_01 = (GImage)GetChild("Main_01");
			m_n72 = (GImage)GetChild("n72");
			m_Main_yun = (GImage)GetChild("Main_yun");
			m_n73 = (GImage)GetChild("n73");
			m_list_map = (GList)GetChild("list_map");
			m_Main_40_2 = (GImage)GetChild("Main_40_2");
			m_graph_water = (GGraph)GetChild("graph_water");
			m_graph_lang = (GGraph)GetChild("graph_lang");
			m_A_renzhe = (UI_A_renzhe)GetChild("A_renzhe");
			m_Main_05 = (UI_Chest_icon)GetChild("Main_05");
			m_graph_motorEff = (GGraph)GetChild("graph_motorEff");
			m_graph_motor = (GGraph)GetChild("graph_motor");
			m_n89 = (GImage)GetChild("n89");
			m_motor_prompt = (UI_tanhao)GetChild("motor_prompt");
			m_n75 = (GImage)GetChild("n75");
			m_graph_role = (GGraph)GetChild("graph_role");
			m_role_prompt = (UI_tanhao)GetChild("role_prompt");
			m_Main_03 = (UI_currency_01)GetChild("Main_03");
			m_shuizuguan = (UI_shuizuguan)GetChild("shuizuguan");
			m_Main_09 = (UI_Shop)GetChild("Main_09");
			m_Main_10 = (UI_G0)GetChild("Main_10");
			m_Main_19 = (UI_Set_icon)GetChild("Main_19");
			m_Main_20 = (UI_Main_Title)GetChild("Main_20");
			m_graph_touchMotor = (GGraph)GetChild("graph_touchMotor");
			m_graph_touchRole = (GGraph)GetChild("graph_touchRole");
			m_Main_12 = (UI_Right)GetChild("Main_12");
			// Main_10_1 here and m_Info below are two distinct children of the same UI_Main_10_1
			// type.
			m_Main_10_1 = (UI_Main_10_1)GetChild("Main_10_1");
			m_Main_11 = (UI_Left)GetChild("Main_11");
			m_sign = (UI_Denglu_button)GetChild("sign");
			m_btn_recharge = (UI_shouchong)GetChild("btn_recharge");
			m_btn_random = (UI_xianshi)GetChild("btn_random");
			// The child's name already starts with m_, which gives its field the doubled prefix;
			// the lookup string must match the child name exactly.
			m_m_Info = (UI_Main_10_1)GetChild("m_Info");
			m_n90 = (GImage)GetChild("n90");
			m_n91 = (GImage)GetChild("n91");
			m_font_01 = (GTextField)GetChild("font_01");
			m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
			m_n94 = (GImage)GetChild("n94");
			m_Task_Button_new = (UI_Task_Button_new)GetChild("Task_Button_new");
			m_n98 = (UI_phb_button)GetChild("n98");
			m_zzq_01 = (GLoader)GetChild("zzq_01");
			m_n100 = (UI_G0_1)GetChild("n100");
			m_yc_cover_button_07 = (UI_yc_cover_button_07)GetChild("yc_cover_button_07");
			m_free_zuan = (UI_free_zuan)GetChild("free_zuan");
			// The four transitions are fetched by name like the children, and each is null if the
			// component has no transition of that name.
			m_t0 = GetTransition("t0");
			m_t1 = GetTransition("t1");
			m_out = GetTransition("out");
			m_in = GetTransition("in");
		}
	}
}
