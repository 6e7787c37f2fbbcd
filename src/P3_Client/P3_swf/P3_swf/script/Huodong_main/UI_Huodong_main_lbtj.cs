/*
 * Wraps the "Huodong_main_lbtj" component: two text fields, a loader and two nested
 * Huodong_main_tj components, all cached by name.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_lbtj: GComponent
	{
		public GTextField m_font_lb_name;
		public GTextField m_font_lb_js;
		public UI_Huodong_main_tj m_Huodong_main_tj_01;
		public UI_Huodong_main_tj m_Huodong_main_tj_02;
		public GLoader m_tuijiantupian;
		public const string URL = "ui://jx2h9magnl9u1u";

		public static UI_Huodong_main_lbtj CreateInstance()
		{
			return (UI_Huodong_main_lbtj)UIPackage.CreateObject("Denglu","Huodong_main_lbtj");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_font_lb_name = (GTextField)GetChild("font_lb_name");
			m_font_lb_js = (GTextField)GetChild("font_lb_js");
			// Both nested children share one type and differ only by name. Each cast needs
			// UI_Huodong_main_tj registered first, which BindAll does through a literal URL.
			m_Huodong_main_tj_01 = (UI_Huodong_main_tj)GetChild("Huodong_main_tj_01");
			m_Huodong_main_tj_02 = (UI_Huodong_main_tj)GetChild("Huodong_main_tj_02");
			m_tuijiantupian = (GLoader)GetChild("tuijiantupian");
		}
	}
}
