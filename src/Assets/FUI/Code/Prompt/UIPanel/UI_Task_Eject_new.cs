/*
 * Wraps the Task_Eject_new component, which UI_Task_Eject_2 embeds as a child. CreateInstance
 * builds it standalone, while inside a parent it is built during the parent's base construction.
 * In both cases ConstructFromXML binds fifteen children and two transitions after
 * base.ConstructFromXML, and fetches no controller. Many of its child names match those in
 * UI_Task_Eject_1, and it adds n56, n57 and font_time.
 */
namespace Talvenor.Prompt
{
	public class UI_Task_Eject_new : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_Task_Eject_02;
		public FairyGUI.GImage m_Task_Eject_03;
		public FairyGUI.GTextField m_Task_Eject_04;
		public FairyGUI.GTextField m_Task_Eject_06;
		public FairyGUI.GImage m_Task_Eject_08;
		public UI_Close m_Task_Eject_10;
		public UI_Tick_01 m_Task_Eject_11;
		public UI_Tick_01 m_Task_Eject_12;
		public UI_Tick_01 m_Task_Eject_13;
		public FairyGUI.GImage m_n57;
		public FairyGUI.GImage m_n56;
		public FairyGUI.GTextField m_font_time;
		public FairyGUI.GRichTextField m_Task_Eject_14;
		public FairyGUI.GRichTextField m_Task_Eject_15;
		public FairyGUI.GRichTextField m_Task_Eject_16;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9wsil2q";

		public static UI_Task_Eject_new CreateInstance()
		{
			return (UI_Task_Eject_new)FairyGUI.UIPackage.CreateObject("Prompt","Task_Eject_new");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Task_Eject_02 = (FairyGUI.GImage)GetChild("Task_Eject_02");
			m_Task_Eject_03 = (FairyGUI.GImage)GetChild("Task_Eject_03");
			m_Task_Eject_04 = (FairyGUI.GTextField)GetChild("Task_Eject_04");
			m_Task_Eject_06 = (FairyGUI.GTextField)GetChild("Task_Eject_06");
			m_Task_Eject_08 = (FairyGUI.GImage)GetChild("Task_Eject_08");
			m_Task_Eject_10 = (UI_Close)GetChild("Task_Eject_10");
			m_Task_Eject_11 = (UI_Tick_01)GetChild("Task_Eject_11");
			m_Task_Eject_12 = (UI_Tick_01)GetChild("Task_Eject_12");
			m_Task_Eject_13 = (UI_Tick_01)GetChild("Task_Eject_13");
			m_n57 = (FairyGUI.GImage)GetChild("n57");
			m_n56 = (FairyGUI.GImage)GetChild("n56");
			m_font_time = (FairyGUI.GTextField)GetChild("font_time");
			// UI_Task_Eject_1 casts children with these names to GTextField, but here they must be
			// GRichTextField. That is a subclass of GTextField, so code that treats these fields
			// as GTextField still works, but not the reverse.
			m_Task_Eject_14 = (FairyGUI.GRichTextField)GetChild("Task_Eject_14");
			m_Task_Eject_15 = (FairyGUI.GRichTextField)GetChild("Task_Eject_15");
			m_Task_Eject_16 = (FairyGUI.GRichTextField)GetChild("Task_Eject_16");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
