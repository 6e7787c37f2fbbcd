/*
 * Wraps the Box_toolclip_main item as a typed component. Its children are named n1 and prompt
 * rather than black, so these field names differ from the other wrappers.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Box_toolclip_main : GComponent
	{
		public UI_black m_n1;
		public UI_Box_toolclip_main_1 m_prompt;
		public const string URL = "ui://5qisuaa9aiwo4a";

		public static UI_Box_toolclip_main CreateInstance()
		{
			return (UI_Box_toolclip_main)UIPackage.CreateObject("Prompt", "Box_toolclip_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n1 = (UI_black)GetChild("n1");
			m_prompt = (UI_Box_toolclip_main_1)GetChild("prompt");
		}
	}
}
