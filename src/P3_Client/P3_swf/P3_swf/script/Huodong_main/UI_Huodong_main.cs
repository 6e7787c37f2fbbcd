/*
 * Wraps the "Huodong_main" component, which holds an image and the nested Huodong_main_1 panel;
 * ConstructFromXML caches both after the base call has built the children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main: GComponent
	{
		public GImage m_n1;
		public UI_Huodong_main_1 m_Huodong_main_1;
		public const string URL = "ui://jx2h9magnl9u1z";

		public static UI_Huodong_main CreateInstance()
		{
			return (UI_Huodong_main)UIPackage.CreateObject("Denglu","Huodong_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_Huodong_main_1 = (UI_Huodong_main_1)GetChild("Huodong_main_1");
		}
	}
}
