/*
 * Typed view of the FishBox package's Aquarium_02 panel. ConstructFromXML fills it with its title
 * bars, images, text fields, the Up list, the Open_03 button group, an Aquarium_parts entry, left
 * and right arrows, and three transitions. Each nested field is cast to its FishBox extension
 * class, which works only for items that FishBoxBinder.BindAll registered before the panel was
 * created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Aquarium_02 : GComponent
	{
		public UI_Chest_Title_01 m_Aquarium_02_01;
		public UI_Main_Title m_Aquarium_02_02;
		public GImage m_Aquarium_02_04;
		public GImage m_Aquarium_02_05;
		public GImage m_Aquarium_02_06;
		public GTextField m_Aquarium_02_07;
		public UI_Up m_Aquarium_02_10;
		public UI_Open_03 m_Aquarium_02_11;
		public UI_Aquarium_parts m_Aquarium_02_12;
		public GTextField m_Aquarium_02_13;
		public UI_Left m_Aquarium_02_08;
		public UI_Right m_Aquarium_02_09;
		public Transition m_t0;
		public Transition m_ClosePanel;
		public Transition m_OpenPanel;
		public const string URL = "ui://5oflkrkngdnw2k";

		public static UI_Aquarium_02 CreateInstance()
		{
			return (UI_Aquarium_02)UIPackage.CreateObject("FishBox", "Aquarium_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Aquarium_02_01 = (UI_Chest_Title_01)GetChild("Aquarium_02_01");
			m_Aquarium_02_02 = (UI_Main_Title)GetChild("Aquarium_02_02");
			m_Aquarium_02_04 = (GImage)GetChild("Aquarium_02_04");
			m_Aquarium_02_05 = (GImage)GetChild("Aquarium_02_05");
			m_Aquarium_02_06 = (GImage)GetChild("Aquarium_02_06");
			m_Aquarium_02_07 = (GTextField)GetChild("Aquarium_02_07");
			m_Aquarium_02_10 = (UI_Up)GetChild("Aquarium_02_10");
			// This child carries its own c1 controller and three buttons, which are reachable
			// through this field once construction ends.
			m_Aquarium_02_11 = (UI_Open_03)GetChild("Aquarium_02_11");
			m_Aquarium_02_12 = (UI_Aquarium_parts)GetChild("Aquarium_02_12");
			m_Aquarium_02_13 = (GTextField)GetChild("Aquarium_02_13");
			m_Aquarium_02_08 = (UI_Left)GetChild("Aquarium_02_08");
			m_Aquarium_02_09 = (UI_Right)GetChild("Aquarium_02_09");
			m_t0 = GetTransition("t0");
			m_ClosePanel = GetTransition("ClosePanel");
			m_OpenPanel = GetTransition("OpenPanel");
		}
	}
}
