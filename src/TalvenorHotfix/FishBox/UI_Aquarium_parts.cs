/*
 * Button extension for the FishBox Aquarium_parts item. It caches its c1 controller, images and
 * text fields once base construction has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Aquarium_parts : GButton
	{
		public Controller m_c1;
		public GImage m_Aquarium_parts_01;
		public GImage m_Aquarium_parts_02;
		public GTextField m_Aquarium_parts_01_2;
		public GTextField m_Aquarium_parts_02_2;
		public GTextField m_Aquarium_parts_03;
		public GImage m_Aquarium_parts_04;
		public GImage m_Aquarium_parts_04_1;
		public GImage m_Aquarium_parts_04_2;
		public GImage m_Aquarium_parts_05;
		public const string URL = "ui://5oflkrkngdnw2l";

		public static UI_Aquarium_parts CreateInstance()
		{
			return (UI_Aquarium_parts)UIPackage.CreateObject("FishBox", "Aquarium_parts");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Aquarium_parts_01 = (GImage)GetChild("Aquarium_parts_01");
			m_Aquarium_parts_02 = (GImage)GetChild("Aquarium_parts_02");
			// These two text fields are fetched by position, at indexes 2 and 3 in the child list,
			// not by name. Reordering or inserting children in the package item therefore changes
			// which objects they get, and a non-text child at those positions makes the cast
			// throw.
			m_Aquarium_parts_01_2 = (GTextField)GetChildAt(2);
			m_Aquarium_parts_02_2 = (GTextField)GetChildAt(3);
			m_Aquarium_parts_03 = (GTextField)GetChild("Aquarium_parts_03");
			m_Aquarium_parts_04 = (GImage)GetChild("Aquarium_parts_04");
			m_Aquarium_parts_04_1 = (GImage)GetChild("Aquarium_parts_04_1");
			m_Aquarium_parts_04_2 = (GImage)GetChild("Aquarium_parts_04_2");
			m_Aquarium_parts_05 = (GImage)GetChild("Aquarium_parts_05");
		}
	}
}
