/*
 * Wraps the "Huodong_main_sc" component, caching its controller, loader, two text fields, a line
 * image and two nested buttons.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_sc: GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_lb;
		public GTextField m_font_yuanjia;
		public GTextField m_font_xianjia;
		public GImage m_shop_line;
		public UI_Open_06 m_Open_06;
		public UI_Open_05 m_Open_05;
		public const string URL = "ui://jx2h9magpntp1n";

		public static UI_Huodong_main_sc CreateInstance()
		{
			return (UI_Huodong_main_sc)UIPackage.CreateObject("Denglu","Huodong_main_sc");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_zzq_lb = (GLoader)GetChild("zzq_lb");
			m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
			m_font_xianjia = (GTextField)GetChild("font_xianjia");
			m_shop_line = (GImage)GetChild("shop_line");
			// UI_Open_06 and UI_Open_05 are separate registered types, and each needs its BindAll
			// entry before this component is built.
			m_Open_06 = (UI_Open_06)GetChild("Open_06");
			m_Open_05 = (UI_Open_05)GetChild("Open_05");
		}
	}
}
