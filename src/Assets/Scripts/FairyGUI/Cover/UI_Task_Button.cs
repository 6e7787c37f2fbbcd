/*
 * Binds a Cover package button holding two images, a text field and a nested UI_tanhao child, each
 * fetched by exact child name after base construction. A renamed child leaves its field null, and
 * a mismatched type makes the cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Task_Button : GButton
	{
		public GImage m_Task_Button_01;
		public GTextField m_Task_Button_02;
		public GImage m_n4;
		public UI_tanhao m_prompt;
		public const string URL = "ui://5sq14b0xe5r393";

		public static UI_Task_Button CreateInstance()
		{
			return (UI_Task_Button)UIPackage.CreateObject("Cover", "Task_Button");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Task_Button_01 = (GImage)GetChild("Task_Button_01");
			m_Task_Button_02 = (GTextField)GetChild("Task_Button_02");
			m_n4 = (GImage)GetChild("n4");
			m_prompt = (UI_tanhao)GetChild("prompt");
		}
	}
}
