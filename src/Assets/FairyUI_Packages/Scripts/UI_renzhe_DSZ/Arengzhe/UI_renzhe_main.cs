/*
 * Wraps the "renzhe_main" component, binding by name its images, a GList, a UI_renzhe_up bar, a
 * UI_button_close button and an "OpenPanel" transition.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_main : GComponent
	{
		public GImage m_n8;
		public GImage m_renzhe_main_01;
		public GList m_list_gk;
		public GImage m_renzhe_ban_01;
		public UI_renzhe_up m_renzhe_up;
		public GImage m_renzhe_tb_01;
		public UI_button_close m_button_close;
		public Transition m_OpenPanel;
		public const string URL = "ui://31hfa3d1t5mrq";

		public static UI_renzhe_main CreateInstance()
		{
			return (UI_renzhe_main)UIPackage.CreateObject("Arengzhe", "renzhe_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n8 = (GImage)GetChild("n8");
			m_renzhe_main_01 = (GImage)GetChild("renzhe_main_01");
			// Only the list itself is bound here; this class adds no items to it.
			m_list_gk = (GList)GetChild("list_gk");
			m_renzhe_ban_01 = (GImage)GetChild("renzhe_ban_01");
			m_renzhe_up = (UI_renzhe_up)GetChild("renzhe_up");
			m_renzhe_tb_01 = (GImage)GetChild("renzhe_tb_01");
			// This cast needs the item behind "button_close" to have been created as
			// UI_button_close, which requires a type mapping for that item.
			m_button_close = (UI_button_close)GetChild("button_close");
			m_OpenPanel = GetTransition("OpenPanel");
		}
	}
}
