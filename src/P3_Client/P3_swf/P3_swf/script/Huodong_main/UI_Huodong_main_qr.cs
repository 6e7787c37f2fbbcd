/*
 * Wraps the "Huodong_main_qr" component: ConstructFromXML caches three controllers, a list,
 * images, a text field and four nested buttons of different registered types.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_qr: GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public Controller m_c3;
		public GList m_list_jiangli;
		public GImage m_denglu_tb_04;
		public GTextField m_font_buqian;
		public GImage m_denglu_tb_03;
		public UI_Open_07 m_Open_07;
		public UI_huodong_button_anjila m_huodong_button_anjila;
		public UI_Open_08 m_Open_08;
		public UI_Open_09 m_Open_09;
		public const string URL = "ui://jx2h9magpntp1p";

		public static UI_Huodong_main_qr CreateInstance()
		{
			return (UI_Huodong_main_qr)UIPackage.CreateObject("Denglu","Huodong_main_qr");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// An unknown controller name yields null rather than an error.
			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_c3 = GetController("c3");
			m_list_jiangli = (GList)GetChild("list_jiangli");
			m_denglu_tb_04 = (GImage)GetChild("denglu_tb_04");
			m_font_buqian = (GTextField)GetChild("font_buqian");
			m_denglu_tb_03 = (GImage)GetChild("denglu_tb_03");
			// Each of the next four casts relies on its own type's BindAll registration. A child
			// created before BindAll ran, or whose URL is not registered, makes the cast throw.
			m_Open_07 = (UI_Open_07)GetChild("Open_07");
			m_huodong_button_anjila = (UI_huodong_button_anjila)GetChild("huodong_button_anjila");
			m_Open_08 = (UI_Open_08)GetChild("Open_08");
			m_Open_09 = (UI_Open_09)GetChild("Open_09");
		}
	}
}
