/*
 * Wraps the yc_main_siyang panel. After base construction, ConstructFromXML caches a graph, four
 * images, a list, three buttons and the OpenPanel and ClosePanel transitions. It fetches no
 * controller.
 */
namespace Talvenor.Prompt
{
	public class UI_yc_main_siyang : FairyGUI.GComponent
	{
		public FairyGUI.GGraph m_n9;
		public FairyGUI.GImage m_n8;
		public FairyGUI.GButton m_currency_01;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GList m_list_01;
		public FairyGUI.GButton m_Main_10_1;
		public FairyGUI.GButton m_yc_button_close;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://5qisuaa9lod44h";

		public static UI_yc_main_siyang CreateInstance()
		{
			return (UI_yc_main_siyang)FairyGUI.UIPackage.CreateObject("Prompt","yc_main_siyang");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n9 = (FairyGUI.GGraph)GetChild("n9");
			m_n8 = (FairyGUI.GImage)GetChild("n8");
			// These buttons are cast to plain FairyGUI.GButton rather than to a generated class,
			// so their resources need no extension binding. They only have to be buttons.
			m_currency_01 = (FairyGUI.GButton)GetChild("currency_01");
			m_n3 = (FairyGUI.GImage)GetChild("n3");
			m_n4 = (FairyGUI.GImage)GetChild("n4");
			m_list_01 = (FairyGUI.GList)GetChild("list_01");
			m_Main_10_1 = (FairyGUI.GButton)GetChild("Main_10_1");
			m_yc_button_close = (FairyGUI.GButton)GetChild("yc_button_close");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
