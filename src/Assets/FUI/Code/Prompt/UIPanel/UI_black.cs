/*
 * Wraps the black component, whose single cached child is a UI_blackback, which in turn holds a
 * GGraph. UI_helpme and UI_talk_help each embed one.
 */
namespace Talvenor.Prompt
{
	public class UI_black : FairyGUI.GComponent
	{
		public UI_blackback m_Aquariu_Eject_01_01;
		public const string URL = "ui://5qisuaa9hswl1x";

		public static UI_black CreateInstance()
		{
			return (UI_black)FairyGUI.UIPackage.CreateObject("Prompt","black");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Aquariu_Eject_01_01 = (UI_blackback)GetChild("Aquariu_Eject_01_01");
		}
	}
}
