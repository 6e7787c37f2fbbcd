/*
 * Wraps the "Huodong_main_fl" component and caches its controller, item list, text field, images
 * and three nested buttons after the base call has built them.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_fl: GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GList m_iem_list;
		public GTextField m_font_qiandao;
		public UI_Open_09 m_Open_09;
		public UI_Open_08 m_Open_08;
		public UI_Open_08 m_Open_08_no;
		public GImage m_huodong_ban_08;
		public const string URL = "ui://jx2h9magpntp1r";

		public static UI_Huodong_main_fl CreateInstance()
		{
			return (UI_Huodong_main_fl)UIPackage.CreateObject("Denglu","Huodong_main_fl");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_iem_list = (GList)GetChild("iem_list");
			m_font_qiandao = (GTextField)GetChild("font_qiandao");
			m_Open_09 = (UI_Open_09)GetChild("Open_09");
			m_Open_08 = (UI_Open_08)GetChild("Open_08");
			// m_Open_08 and m_Open_08_no are both UI_Open_08 instances and are told apart only by
			// their child names.
			m_Open_08_no = (UI_Open_08)GetChild("Open_08_no");
			m_huodong_ban_08 = (GImage)GetChild("huodong_ban_08");
		}
	}
}
