/*
 * Wraps the "Denglu_main" panel: CreateInstance builds it from the "Denglu" package, and
 * ConstructFromXML then caches its four controllers, images, text fields, list, buttons and two
 * transitions by name. A name missing from the package leaves its field null rather than failing,
 * because GetChild returns null and casting null succeeds.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Denglu_main: GComponent
	{
		public Controller m_sign;
		public Controller m_cat;
		public Controller m_isGetProp;
		public Controller m_repair;
		public GImage m_Shop_01;
		public GComponent m_Chest_Title_01;
		public GTextField m_Shop_04;
		public GGraph m_graph_eff;
		public GList m_Shop_02;
		public GImage m_denglu_tb_04;
		public GTextField m_font_buqian;
		public GImage m_denglu_tb_03;
		public GTextField m_font_qiandao;
		public GTextField m_font_day;
		public GImage m_denglu_tb_02;
		public GButton m_Open_05;
		public UI_Open_07 m_btn_repair;
		public GTextField m_n18;
		public Transition m_OpenPanel;
		public Transition m_moveCat;
		public const string URL = "ui://jx2h9magplfe3";

		public static UI_Denglu_main CreateInstance()
		{
			// CreateObject returns null if the "Denglu" package has not been added or has no such
			// item. The cast throws if UI_Denglu_main's URL was not registered, because the object
			// is then a plain FairyGUI component.
			return (UI_Denglu_main)UIPackage.CreateObject("Denglu","Denglu_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_sign = GetController("sign");
			m_cat = GetController("cat");
			m_isGetProp = GetController("isGetProp");
			m_repair = GetController("repair");
			m_Shop_01 = (GImage)GetChild("Shop_01");
			m_Chest_Title_01 = (GComponent)GetChild("Chest_Title_01");
			m_Shop_04 = (GTextField)GetChild("Shop_04");
			m_graph_eff = (GGraph)GetChild("graph_eff");
			m_Shop_02 = (GList)GetChild("Shop_02");
			m_denglu_tb_04 = (GImage)GetChild("denglu_tb_04");
			m_font_buqian = (GTextField)GetChild("font_buqian");
			m_denglu_tb_03 = (GImage)GetChild("denglu_tb_03");
			m_font_qiandao = (GTextField)GetChild("font_qiandao");
			m_font_day = (GTextField)GetChild("font_day");
			m_denglu_tb_02 = (GImage)GetChild("denglu_tb_02");
			m_Open_05 = (GButton)GetChild("Open_05");
			// This child must be created as UI_Open_07, so its registration in
			// DengluBinder.BindAll has to run before this panel is built.
			m_btn_repair = (UI_Open_07)GetChild("btn_repair");
			m_n18 = (GTextField)GetChild("n18");
			m_OpenPanel = GetTransition("OpenPanel");
			m_moveCat = GetTransition("moveCat");
		}
	}
}
