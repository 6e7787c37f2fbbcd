/*
 * Typed wrapper for the Huodong_main_vip component. CreateInstance builds it from the Denglu
 * package, and ConstructFromXML stores controller c1, three images, a text field, three
 * UI_Huodong_main_vipban panels, an Open_12 button and a graph in fields. The fields stay unset
 * until FairyGUI has constructed the component, so they should only be read on an instance
 * obtained through the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_vip : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n7;
		public GImage m_n8;
		public GTextField m_title_02;
		public UI_Huodong_main_vipban m_Huodong_main_vipban_01;
		public UI_Huodong_main_vipban m_Huodong_main_vipban_02;
		public UI_Huodong_main_vipban m_Huodong_main_vipban_03;
		public UI_Open_12 m_Open_12;
		public GGraph m_graph_model;
		public const string URL = "ui://jx2h9magm58w2u";

		public static UI_Huodong_main_vip CreateInstance()
		{
			return (UI_Huodong_main_vip)UIPackage.CreateObject("Denglu", "Huodong_main_vip");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call must come first because it creates the children and controllers.
			// Before it, every GetChild and GetController below would find nothing.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n7 = (GImage)GetChild("n7");
			m_n8 = (GImage)GetChild("n8");
			m_title_02 = (GTextField)GetChild("title_02");
			// All three panels share one class and differ only by child name. A child whose name
			// is missing becomes null, and a child of another type makes the cast throw.
			m_Huodong_main_vipban_01 = (UI_Huodong_main_vipban)GetChild("Huodong_main_vipban_01");
			m_Huodong_main_vipban_02 = (UI_Huodong_main_vipban)GetChild("Huodong_main_vipban_02");
			m_Huodong_main_vipban_03 = (UI_Huodong_main_vipban)GetChild("Huodong_main_vipban_03");
			m_Open_12 = (UI_Open_12)GetChild("Open_12");
			m_graph_model = (GGraph)GetChild("graph_model");
		}
	}
}
