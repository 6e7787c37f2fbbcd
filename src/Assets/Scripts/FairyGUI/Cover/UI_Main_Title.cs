/*
 * Binds the Cover package's Main_Title component, exposing two images, two text fields and a
 * nested UI_Rank_icon as typed fields fetched by child name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Main_Title : GComponent
	{
		public GImage m_Main_Title_01;
		public GTextField m_Main_Title_03;
		public GImage m_Main_Title_04;
		public GTextField m_Main_Title_05;
		public UI_Rank_icon m_Main_Title_02;
		public const string URL = "ui://5sq14b0xe5r398";

		public static UI_Main_Title CreateInstance()
		{
			return (UI_Main_Title)UIPackage.CreateObject("Cover", "Main_Title");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Main_Title_01 = (GImage)GetChild("Main_Title_01");
			m_Main_Title_03 = (GTextField)GetChild("Main_Title_03");
			m_Main_Title_04 = (GImage)GetChild("Main_Title_04");
			m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
			// Main_Title_02 is bound last and is the only child cast to a custom component type,
			// so its cast throws if that child is created as anything else.
			m_Main_Title_02 = (UI_Rank_icon)GetChild("Main_Title_02");
		}
	}
}
