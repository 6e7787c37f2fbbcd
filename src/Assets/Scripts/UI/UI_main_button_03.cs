/*
 * Binds the main_button_03 button to its controller, two images, two text fields and a loader,
 * each found by name when FairyGUI builds the object. A name missing from the package leaves its
 * field null.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_main_button_03 : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_title;
		public GTextField m_People_Choice_01_07;
		public GLoader m_People_Choice_01_06;
		public const string URL = "ui://5l7enwowe91y2k";

		public static UI_main_button_03 CreateInstance()
		{
			return (UI_main_button_03)UIPackage.CreateObject("Main", "main_button_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_title = (GTextField)GetChild("title");
			m_People_Choice_01_07 = (GTextField)GetChild("People_Choice_01_07");
			m_People_Choice_01_06 = (GLoader)GetChild("People_Choice_01_06");
		}
	}
}
