/*
 * Typed wrapper for the Tick_01 component. After base construction, ConstructFromXML caches
 * controller c1 and two images. UI_Task_Eject_1 and UI_Task_Eject_new each hold three instances of
 * it.
 */
namespace Talvenor.Prompt
{
	public class UI_Tick_01 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_Tick_01_01;
		public FairyGUI.GImage m_Tick_01_02;
		public const string URL = "ui://5qisuaa9e5r310";

		public static UI_Tick_01 CreateInstance()
		{
			return (UI_Tick_01)FairyGUI.UIPackage.CreateObject("Prompt","Tick_01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Tick_01_01 = (FairyGUI.GImage)GetChild("Tick_01_01");
			m_Tick_01_02 = (FairyGUI.GImage)GetChild("Tick_01_02");
		}
	}
}
