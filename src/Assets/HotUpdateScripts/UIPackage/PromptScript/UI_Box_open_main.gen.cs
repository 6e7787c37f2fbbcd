/*
 * Wraps the Box_open_main item as a typed component with two cached children: a UI_black child and
 * the UI_Box_open_main_1 panel, which carries the content fields and transitions.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Box_open_main : GComponent
	{
		public UI_black m_black;
		public UI_Box_open_main_1 m_Box_open_main_1;
		public const string URL = "ui://5qisuaa9qny41w";

		public static UI_Box_open_main CreateInstance()
		{
			return (UI_Box_open_main)UIPackage.CreateObject("Prompt", "Box_open_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_black = (UI_black)GetChild("black");
			m_Box_open_main_1 = (UI_Box_open_main_1)GetChild("Box_open_main_1");
		}
	}
}
