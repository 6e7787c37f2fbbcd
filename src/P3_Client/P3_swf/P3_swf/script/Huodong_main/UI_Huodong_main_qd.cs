/*
 * Wraps the "Huodong_main_qd" component and caches its controller, two loaders, text fields, list
 * and two nested buttons after the base call has built its children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_qd: GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_banner;
		public GImage m_n1;
		public GTextField m_font_xianjia;
		public GTextField m_font_day;
		public GTextField m_font_jiangli_1;
		public GTextField m_font_jiangli;
		public GLoader m_zzq_jl_01;
		public GList m_list_jl;
		public UI_Open_07 m_buttonrepair;
		public UI_Open_10 m_buttongetreward;
		public const string URL = "ui://jx2h9magnl9u1s";

		public static UI_Huodong_main_qd CreateInstance()
		{
			return (UI_Huodong_main_qd)UIPackage.CreateObject("Denglu","Huodong_main_qd");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_zzq_banner = (GLoader)GetChild("zzq_banner");
			m_n1 = (GImage)GetChild("n1");
			m_font_xianjia = (GTextField)GetChild("font_xianjia");
			m_font_day = (GTextField)GetChild("font_day");
			m_font_jiangli_1 = (GTextField)GetChild("font_jiangli_1");
			m_font_jiangli = (GTextField)GetChild("font_jiangli");
			m_zzq_jl_01 = (GLoader)GetChild("zzq_jl_01");
			m_list_jl = (GList)GetChild("list_jl");
			// These two casts need UI_Open_07 and UI_Open_10 registered by DengluBinder.BindAll
			// before this component is created. Otherwise the buttons are built as base types and
			// the casts throw.
			m_buttonrepair = (UI_Open_07)GetChild("buttonrepair");
			m_buttongetreward = (UI_Open_10)GetChild("buttongetreward");
		}
	}
}
