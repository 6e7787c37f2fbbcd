/*
 * Wraps the helpme_1 content panel that UI_helpme embeds. After the base build, ConstructFromXML
 * caches images, two text fields, a UI_Close child and three nested part components. It also
 * fetches the OpenPanel and ClosePanel transitions, which this class never plays.
 */
namespace Talvenor.Prompt
{
	public class UI_helpme_1 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_helpme_02;
		public UI_Close m_helpme_03;
		public FairyGUI.GImage m_n28;
		public FairyGUI.GImage m_helpme_05;
		public FairyGUI.GTextField m_helpme_06;
		public FairyGUI.GTextField m_helpme_07;
		public UI_Game_parts_02 m_helpme_08;
		public UI_Help_parts m_helpme_09;
		public UI_Help_parts02 m_n25;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9hswl21";

		public static UI_helpme_1 CreateInstance()
		{
			return (UI_helpme_1)FairyGUI.UIPackage.CreateObject("Prompt","helpme_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_helpme_02 = (FairyGUI.GImage)GetChild("helpme_02");
			m_helpme_03 = (UI_Close)GetChild("helpme_03");
			m_n28 = (FairyGUI.GImage)GetChild("n28");
			m_helpme_05 = (FairyGUI.GImage)GetChild("helpme_05");
			m_helpme_06 = (FairyGUI.GTextField)GetChild("helpme_06");
			m_helpme_07 = (FairyGUI.GTextField)GetChild("helpme_07");
			m_helpme_08 = (UI_Game_parts_02)GetChild("helpme_08");
			m_helpme_09 = (UI_Help_parts)GetChild("helpme_09");
			// helpme_09 and n25 are cast to two different classes, UI_Help_parts and
			// UI_Help_parts02. Each cast therefore needs its child's resource registered to the
			// matching type.
			m_n25 = (UI_Help_parts02)GetChild("n25");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
