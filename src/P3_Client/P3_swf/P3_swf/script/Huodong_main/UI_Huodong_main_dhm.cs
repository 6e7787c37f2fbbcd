/*
 * Wraps the "Huodong_main_dhm" component: a text field, an image, a text input and a nested
 * UI_Open_10, all cached by name in ConstructFromXML.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_dhm: GComponent
	{
		public GTextField m_name;
		public GImage m_huodong_ban_06;
		public GTextInput m_font_lb_name;
		public UI_Open_10 m_Open_10;
		public const string URL = "ui://jx2h9magnl9u1w";

		public static UI_Huodong_main_dhm CreateInstance()
		{
			return (UI_Huodong_main_dhm)UIPackage.CreateObject("Denglu","Huodong_main_dhm");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_name = (GTextField)GetChild("name");
			m_huodong_ban_06 = (GImage)GetChild("huodong_ban_06");
			// This cast requires the package child to be an input text field; a plain text field
			// with this name makes it throw.
			m_font_lb_name = (GTextInput)GetChild("font_lb_name");
			m_Open_10 = (UI_Open_10)GetChild("Open_10");
		}
	}
}
