/*
 * Wraps the small "Huodong_main_item" component, a loader and a number text field. BindAll
 * registers it under its URL constant, so objects built from that item get this type.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_item: GComponent
	{
		public GLoader m_zzq_jl_01;
		public GTextField m_font_num_01;
		public const string URL = "ui://jx2h9magk0ow2d";

		public static UI_Huodong_main_item CreateInstance()
		{
			return (UI_Huodong_main_item)UIPackage.CreateObject("Denglu","Huodong_main_item");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_zzq_jl_01 = (GLoader)GetChild("zzq_jl_01");
			m_font_num_01 = (GTextField)GetChild("font_num_01");
		}
	}
}
