/*
 * Maps the Task_Eject_1 component of the Prompt package onto typed fields. CreateInstance asks
 * UIPackage to build the resource, and FairyGUI then calls ConstructFromXML. That method first
 * lets the base class build the display tree, then looks up one controller, sixteen children and
 * two transitions by name. Every m_ field stays null until ConstructFromXML has run, so callers
 * read them only after creation has finished.
 */
namespace Talvenor.Prompt
{
	public class UI_Task_Eject_1 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_Task_Eject_02;
		public FairyGUI.GImage m_Task_Eject_03;
		public FairyGUI.GTextField m_Task_Eject_04;
		public FairyGUI.GImage m_Task_Eject_05;
		public FairyGUI.GTextField m_Task_Eject_06;
		public FairyGUI.GTextField m_Task_Eject_07;
		public FairyGUI.GImage m_Task_Eject_08;
		public UI_Game_parts_04 m_Task_Eject_09;
		public UI_Close m_Task_Eject_10;
		public UI_Tick_01 m_Task_Eject_11;
		public UI_Tick_01 m_Task_Eject_12;
		public UI_Tick_01 m_Task_Eject_13;
		public FairyGUI.GTextField m_Task_Eject_14;
		public FairyGUI.GTextField m_Task_Eject_15;
		public FairyGUI.GTextField m_Task_Eject_16;
		public UI_Open_01 m_Task_Eject_18;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9hswl26";

		/// <summary>
		/// The explicit cast holds only if this resource's URL was registered to this class with
		/// UIObjectFactory.SetPackageItemExtension before the call. Without that, the factory
		/// builds a plain GComponent and the cast throws InvalidCastException.
		/// </summary>
		public static UI_Task_Eject_1 CreateInstance()
		{
			return (UI_Task_Eject_1)FairyGUI.UIPackage.CreateObject("Prompt","Task_Eject_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// base.ConstructFromXML must come first, because it creates the children, controllers
			// and transitions that the lookups below search for.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			// GetChild matches by name, so a renamed child leaves its field null, and a child of
			// another type makes the cast throw.
			m_Task_Eject_02 = (FairyGUI.GImage)GetChild("Task_Eject_02");
			m_Task_Eject_03 = (FairyGUI.GImage)GetChild("Task_Eject_03");
			m_Task_Eject_04 = (FairyGUI.GTextField)GetChild("Task_Eject_04");
			m_Task_Eject_05 = (FairyGUI.GImage)GetChild("Task_Eject_05");
			m_Task_Eject_06 = (FairyGUI.GTextField)GetChild("Task_Eject_06");
			m_Task_Eject_07 = (FairyGUI.GTextField)GetChild("Task_Eject_07");
			m_Task_Eject_08 = (FairyGUI.GImage)GetChild("Task_Eject_08");
			m_Task_Eject_09 = (UI_Game_parts_04)GetChild("Task_Eject_09");
			m_Task_Eject_10 = (UI_Close)GetChild("Task_Eject_10");
			m_Task_Eject_11 = (UI_Tick_01)GetChild("Task_Eject_11");
			m_Task_Eject_12 = (UI_Tick_01)GetChild("Task_Eject_12");
			m_Task_Eject_13 = (UI_Tick_01)GetChild("Task_Eject_13");
			m_Task_Eject_14 = (FairyGUI.GTextField)GetChild("Task_Eject_14");
			m_Task_Eject_15 = (FairyGUI.GTextField)GetChild("Task_Eject_15");
			m_Task_Eject_16 = (FairyGUI.GTextField)GetChild("Task_Eject_16");
			m_Task_Eject_18 = (UI_Open_01)GetChild("Task_Eject_18");
			// The transitions are only fetched here; this class never plays them.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
