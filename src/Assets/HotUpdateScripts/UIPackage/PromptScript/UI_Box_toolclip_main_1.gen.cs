/*
 * Gives typed access to Box_toolclip_main_1. It keeps the child names and btn_sure button of
 * UI_Box_open_main_1 and adds two images and one text field. As in the other panels, every lookup
 * runs after base.ConstructFromXML, and the OpenPanel and ClosePanel transitions are cached for
 * callers.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Box_toolclip_main_1 : GComponent
	{
		public GImage m_Aquariu_Eject_02_02;
		public GImage m_Aquariu_Eject_02_03;
		public UI_Close m_Aquariu_Eject_02_04;
		public GTextField m_Aquariu_Eject_02_05;
		public GTextField m_Aquariu_Eject_02_06;
		public UI_Open_03 m_btn_sure;
		public GImage m_n13;
		public GTextField m_helpme_06;
		public GImage m_n15;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9kfz148";

		public static UI_Box_toolclip_main_1 CreateInstance()
		{
			return (UI_Box_toolclip_main_1)UIPackage.CreateObject("Prompt", "Box_toolclip_main_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_Aquariu_Eject_02_02 = (GImage)GetChild("Aquariu_Eject_02_02");
			m_Aquariu_Eject_02_03 = (GImage)GetChild("Aquariu_Eject_02_03");
			m_Aquariu_Eject_02_04 = (UI_Close)GetChild("Aquariu_Eject_02_04");
			m_Aquariu_Eject_02_05 = (GTextField)GetChild("Aquariu_Eject_02_05");
			m_Aquariu_Eject_02_06 = (GTextField)GetChild("Aquariu_Eject_02_06");
			m_btn_sure = (UI_Open_03)GetChild("btn_sure");
			// n13, helpme_06 and n15 are the three children this item has beyond the layout it
			// shares with UI_Box_open_main_1.
			m_n13 = (GImage)GetChild("n13");
			m_helpme_06 = (GTextField)GetChild("helpme_06");
			m_n15 = (GImage)GetChild("n15");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
