/*
 * Binds the People_Choice_02 component of the Main package to a controller and three button
 * fields. ConstructFromXML fills them by name when FairyGUI builds the object, and they stay null
 * before that.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_People_Choice_02 : GComponent
	{
		public Controller m_c1;
		public UI_main_button_06 m_main_button_06;
		public UI_main_button_07 m_main_button_07;
		public UI_main_button_05 m_main_button_05;
		public const string URL = "ui://5l7enwowgdnw1r";

		public static UI_People_Choice_02 CreateInstance()
		{
			return (UI_People_Choice_02)UIPackage.CreateObject("Main", "People_Choice_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_main_button_06 = (UI_main_button_06)GetChild("main_button_06");
			m_main_button_07 = (UI_main_button_07)GetChild("main_button_07");
			m_main_button_05 = (UI_main_button_05)GetChild("main_button_05");
		}
	}
}
