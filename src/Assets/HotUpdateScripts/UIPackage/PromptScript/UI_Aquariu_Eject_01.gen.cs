/*
 * Wraps the Aquariu_Eject_01 item as a typed component with two cached children: a UI_black child
 * and the UI_Aquariu_Eject_01_1 panel, which carries the content fields and transitions.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Aquariu_Eject_01 : GComponent
	{
		public UI_black m_black;
		public UI_Aquariu_Eject_01_1 m_Aquariu_Eject_01_1;
		public const string URL = "ui://5qisuaa9e5r3h";

		public static UI_Aquariu_Eject_01 CreateInstance()
		{
			return (UI_Aquariu_Eject_01)UIPackage.CreateObject("Prompt", "Aquariu_Eject_01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_black = (UI_black)GetChild("black");
			m_Aquariu_Eject_01_1 = (UI_Aquariu_Eject_01_1)GetChild("Aquariu_Eject_01_1");
		}
	}
}
