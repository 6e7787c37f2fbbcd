/*
 * Wraps the "Huodong_main_JL" component, caching its controller, images, loader, number text field
 * and "t0" transition by name. DengluBinder.BindAll registers this class under its URL constant,
 * so that constant is the key that makes FairyGUI create this class.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_JL: GComponent
	{
		public Controller m_c1;
		public GImage m_icon;
		public GImage m_shangguang;
		public GLoader m_zzq_jl_01;
		public GTextField m_font_num_01;
		public GImage m_n1;
		public GImage m_n6;
		public GImage m_n7;
		public Transition m_t0;
		public const string URL = "ui://jx2h9magnl9u1t";

		public static UI_Huodong_main_JL CreateInstance()
		{
			return (UI_Huodong_main_JL)UIPackage.CreateObject("Denglu","Huodong_main_JL");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GetController returns null for an unknown name, so renaming "c1" in the editor
			// leaves m_c1 null.
			m_c1 = GetController("c1");
			m_icon = (GImage)GetChild("icon");
			m_shangguang = (GImage)GetChild("shangguang");
			m_zzq_jl_01 = (GLoader)GetChild("zzq_jl_01");
			m_font_num_01 = (GTextField)GetChild("font_num_01");
			m_n1 = (GImage)GetChild("n1");
			m_n6 = (GImage)GetChild("n6");
			m_n7 = (GImage)GetChild("n7");
			m_t0 = GetTransition("t0");
		}
	}
}
