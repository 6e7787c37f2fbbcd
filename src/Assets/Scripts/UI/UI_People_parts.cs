/*
 * Binds the People_parts component of the Main package to seven typed fields, filling them by name
 * in ConstructFromXML as FairyGUI builds the object. Two of the children are composite components,
 * People_Choice_02 and Up, and their own classes bind their inner fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_People_parts : GComponent
	{
		public GImage m_People_parts_01;
		public GImage m_People_parts_02;
		public GLoader m_People_parts_03;
		public UI_People_Choice_02 m_People_parts_04;
		public GTextField m_People_parts_05;
		public GTextField m_People_parts_06;
		public UI_Up m_People_parts_07;
		public const string URL = "ui://5l7enwowgdnw1n";

		public static UI_People_parts CreateInstance()
		{
			return (UI_People_parts)UIPackage.CreateObject("Main", "People_parts");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_People_parts_01 = (GImage)GetChild("People_parts_01");
			m_People_parts_02 = (GImage)GetChild("People_parts_02");
			m_People_parts_03 = (GLoader)GetChild("People_parts_03");
			m_People_parts_04 = (UI_People_Choice_02)GetChild("People_parts_04");
			m_People_parts_05 = (GTextField)GetChild("People_parts_05");
			m_People_parts_06 = (GTextField)GetChild("People_parts_06");
			m_People_parts_07 = (UI_Up)GetChild("People_parts_07");
		}
	}
}
