/*
 * Wraps the Aquariu_Eject_02 item as a typed component with two cached children: a UI_black child
 * and the UI_Aquariu_Eject_02_1 panel, which carries the content fields and transitions.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Aquariu_Eject_02 : GComponent
	{
		public UI_black m_black;
		public UI_Aquariu_Eject_02_1 m_Aquariu_Eject_02_1;
		public const string URL = "ui://5qisuaa9e5r3q";

		public static UI_Aquariu_Eject_02 CreateInstance()
		{
			return (UI_Aquariu_Eject_02)UIPackage.CreateObject("Prompt", "Aquariu_Eject_02");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_black = (UI_black)GetChild("black");
			m_Aquariu_Eject_02_1 = (UI_Aquariu_Eject_02_1)GetChild("Aquariu_Eject_02_1");
		}
	}
}
