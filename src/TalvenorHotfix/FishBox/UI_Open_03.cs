/*
 * Button group from the FishBox package that holds a c1 controller and three buttons. The child
 * named button_01 is cast to UI_button_04, not UI_button_01, so that item must be created as
 * UI_button_04.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Open_03 : GButton
	{
		public Controller m_c1;
		public UI_button_04 m_button_01;
		public UI_button_02 m_button_02;
		public UI_button_03 m_button_03;
		public const string URL = "ui://5oflkrkngdnw2g";

		public static UI_Open_03 CreateInstance()
		{
			return (UI_Open_03)UIPackage.CreateObject("FishBox", "Open_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_button_01 = (UI_button_04)GetChild("button_01");
			m_button_02 = (UI_button_02)GetChild("button_02");
			m_button_03 = (UI_button_03)GetChild("button_03");
		}
	}
}
