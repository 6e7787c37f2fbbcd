/*
 * Wraps the "Huodong_main_rw" component and caches its controller, banner loader, list, two nested
 * buttons and the "remaintime" text field.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_rw: GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_banner;
		public GList m_list_rw;
		public UI_Open_10 m_Open_10;
		public UI_Open_09 m_Open_09;
		public GTextField m_remaintime;
		public const string URL = "ui://jx2h9magnl9u1x";

		public static UI_Huodong_main_rw CreateInstance()
		{
			return (UI_Huodong_main_rw)UIPackage.CreateObject("Denglu","Huodong_main_rw");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_zzq_banner = (GLoader)GetChild("zzq_banner");
			m_list_rw = (GList)GetChild("list_rw");
			// The nested buttons are cast to UI_Open_10 and UI_Open_09, which BindAll registers
			// under literal URLs.
			m_Open_10 = (UI_Open_10)GetChild("Open_10");
			m_Open_09 = (UI_Open_09)GetChild("Open_09");
			m_remaintime = (GTextField)GetChild("remaintime");
		}
	}
}
