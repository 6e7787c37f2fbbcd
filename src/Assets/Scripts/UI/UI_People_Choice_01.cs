/*
 * Binds the People_Choice_01 button of the Main package to its controller and eight buttons of
 * distinct UI_main_button_ types. ConstructFromXML fills these fields by name when FairyGUI builds
 * the object through CreateInstance, and they are null until then.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_People_Choice_01 : GButton
	{
		public Controller m_c1;
		public UI_main_button_01 m_main_button_01;
		public UI_main_button_02 m_main_button_02;
		public UI_main_button_03 m_main_button_03;
		public UI_main_button_04 m_main_button_04;
		public UI_main_button_08 m_main_button_08;
		public UI_main_button_09 m_main_button_09;
		public UI_main_button_11 m_btn_try;
		public UI_main_button_12 m_btn_build;
		public const string URL = "ui://5l7enwowgdnw1h";

		public static UI_People_Choice_01 CreateInstance()
		{
			return (UI_People_Choice_01)UIPackage.CreateObject("Main", "People_Choice_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_main_button_01 = (UI_main_button_01)GetChild("main_button_01");
			m_main_button_02 = (UI_main_button_02)GetChild("main_button_02");
			m_main_button_03 = (UI_main_button_03)GetChild("main_button_03");
			m_main_button_04 = (UI_main_button_04)GetChild("main_button_04");
			m_main_button_08 = (UI_main_button_08)GetChild("main_button_08");
			m_main_button_09 = (UI_main_button_09)GetChild("main_button_09");
			// Field and child names differ from the class names here: btn_try is bound as
			// UI_main_button_11 and btn_build as UI_main_button_12. The package item for each must
			// carry that type, or the cast throws.
			m_btn_try = (UI_main_button_11)GetChild("btn_try");
			m_btn_build = (UI_main_button_12)GetChild("btn_build");
		}
	}
}
