/*
 * Wraps the "Huodong_main_tanchu" component: an image and a nested Huodong_main_tanchu_1. The
 * nested component must be registered, as BindAll does by literal URL, for the cast in
 * ConstructFromXML to succeed.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_tanchu: GComponent
	{
		public GImage m_n0;
		public UI_Huodong_main_tanchu_1 m_Huodong_main_tanchu_1;
		public const string URL = "ui://jx2h9magnl9u24";

		public static UI_Huodong_main_tanchu CreateInstance()
		{
			return (UI_Huodong_main_tanchu)UIPackage.CreateObject("Denglu","Huodong_main_tanchu");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_Huodong_main_tanchu_1 = (UI_Huodong_main_tanchu_1)GetChild("Huodong_main_tanchu_1");
		}
	}
}
