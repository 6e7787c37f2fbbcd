/*
 * Binds the End package's "End" component to typed fields. CreateInstance builds the component
 * from the package. FairyGUI then calls ConstructFromXML, which looks up the c1 controller and
 * each child by name and stores them for callers to read. The casts to UI_Main_Title,
 * UI_Game_parts_04, UI_Tick_01, UI_G0 and UI_Return succeed only if those package items were
 * registered as extensions of these classes before the component is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.End
{
	public class UI_End : GComponent
	{
		public Controller m_c1;
		public GImage m_other_03;
		public GImage m_Main_01;
		public UI_Main_Title m_Main_Title;
		public GImage m_Main_05;
		public GTextField m_Text_02;
		public GImage m_Main_01_2;
		public GImage m_Task_01;
		public GTextField m_Text_03;
		public GImage m_Task_02;
		public UI_Game_parts_04 m_Game_parts;
		public UI_Tick_01 m_Tick_01;
		public UI_Tick_01 m_Tick_02;
		public UI_Tick_01 m_Tick_03;
		public GTextField m_Text_04;
		public GTextField m_Text_05;
		public GTextField m_Text_06;
		public UI_G0 m_GO;
		public UI_Return m_Return;
		public GImage m_Task_03;
		public GTextField m_Text_07;
		public GTextField m_Text_08;
		public GImage m_n39;
		public GImage m_n41;
		public GTextField m_n42;
		public GTextField m_Text_08_2;
		public GButton m_currency_01;
		/// <summary>
		/// Package item URL of this component, in the form that
		/// UIObjectFactory.SetPackageItemExtension takes as its key.
		/// </summary>
		public const string URL = "ui://tsxhh807wp580";

		public static UI_End CreateInstance()
		{
			// The End package must already be added to UIPackage. The cast throws if the created
			// object is not a UI_End, which happens when no extension was registered for this
			// item.
			return (UI_End)UIPackage.CreateObject("End", "End");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call parses the XML and creates the children and the controller, so every
			// lookup below must come after it.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_other_03 = (GImage)GetChild("other_03");
			m_Main_01 = (GImage)GetChild("Main_01");
			m_Main_Title = (UI_Main_Title)GetChild("Main_Title");
			m_Main_05 = (GImage)GetChild("Main_05");
			m_Text_02 = (GTextField)GetChild("Text_02");
			// GetChild returns the first child named Main_01, so this field holds the same object
			// as m_Main_01.
			m_Main_01_2 = (GImage)GetChild("Main_01");
			m_Task_01 = (GImage)GetChild("Task_01");
			m_Text_03 = (GTextField)GetChild("Text_03");
			m_Task_02 = (GImage)GetChild("Task_02");
			m_Game_parts = (UI_Game_parts_04)GetChild("Game_parts");
			m_Tick_01 = (UI_Tick_01)GetChild("Tick_01");
			m_Tick_02 = (UI_Tick_01)GetChild("Tick_02");
			m_Tick_03 = (UI_Tick_01)GetChild("Tick_03");
			m_Text_04 = (GTextField)GetChild("Text_04");
			m_Text_05 = (GTextField)GetChild("Text_05");
			m_Text_06 = (GTextField)GetChild("Text_06");
			m_GO = (UI_G0)GetChild("GO");
			m_Return = (UI_Return)GetChild("Return");
			m_Task_03 = (GImage)GetChild("Task_03");
			m_Text_07 = (GTextField)GetChild("Text_07");
			m_Text_08 = (GTextField)GetChild("Text_08");
			m_n39 = (GImage)GetChild("n39");
			m_n41 = (GImage)GetChild("n41");
			m_n42 = (GTextField)GetChild("n42");
			// This is the same name lookup as m_Text_08, so both fields refer to one text field.
			m_Text_08_2 = (GTextField)GetChild("Text_08");
			m_currency_01 = (GButton)GetChild("currency_01");
		}
	}
}
