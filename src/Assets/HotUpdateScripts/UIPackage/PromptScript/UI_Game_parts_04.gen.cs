/*
 * A progress-bar class for Game_parts_04, with the same child names as UI_Game_parts_02.
 * GProgressBar drives the bar child from its value, and this class only exposes n1 and bar as
 * fields.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Game_parts_04 : GProgressBar
	{
		public GImage m_n1;
		public GImage m_bar;
		public const string URL = "ui://5qisuaa9e5r3x";

		public static UI_Game_parts_04 CreateInstance()
		{
			return (UI_Game_parts_04)UIPackage.CreateObject("Prompt", "Game_parts_04");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n1 = (GImage)GetChild("n1");
			m_bar = (GImage)GetChild("bar");
		}
	}
}
