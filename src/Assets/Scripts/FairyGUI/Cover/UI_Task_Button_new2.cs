/*
 * Binds a Cover package button that adds a controller c1 to two images, a nested UI_tanhao and a
 * text field. All of them are fetched by exact name after base construction, and each is null if
 * absent.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Task_Button_new2 : GButton
	{
		public Controller m_c1;
		public GImage m_n7;
		public GImage m_n4;
		public UI_tanhao m_prompt;
		public GTextField m_font_01;
		public const string URL = "ui://5sq14b0xnuo1cs";

		public static UI_Task_Button_new2 CreateInstance()
		{
			return (UI_Task_Button_new2)UIPackage.CreateObject("Cover", "Task_Button_new2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n7 = (GImage)GetChild("n7");
			m_n4 = (GImage)GetChild("n4");
			m_prompt = (UI_tanhao)GetChild("prompt");
			m_font_01 = (GTextField)GetChild("font_01");
		}
	}
}
