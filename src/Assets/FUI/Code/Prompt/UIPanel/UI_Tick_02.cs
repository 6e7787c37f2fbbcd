/*
 * Has the same shape as UI_Tick_01 but is bound to a different resource and URL. No panel shown
 * here declares a UI_Tick_02 field, so it is reached only through CreateInstance.
 */
namespace Talvenor.Prompt
{
	public class UI_Tick_02 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_Tick_02_01;
		public FairyGUI.GImage m_Tick_02_02;
		public const string URL = "ui://5qisuaa9e5r3d";

		public static UI_Tick_02 CreateInstance()
		{
			return (UI_Tick_02)FairyGUI.UIPackage.CreateObject("Prompt","Tick_02");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Tick_02_01 = (FairyGUI.GImage)GetChild("Tick_02_01");
			m_Tick_02_02 = (FairyGUI.GImage)GetChild("Tick_02_02");
		}
	}
}
