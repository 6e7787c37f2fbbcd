/*
 * Typed wrapper for the Huodong_main_vipban panel used three times inside UI_Huodong_main_vip. Its
 * ConstructFromXML caches two controllers, four images, a text field, the Open_13, Open_10 and
 * Open_09 buttons, and transition t0.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_vipban : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n12;
		public GImage m_n0;
		public GImage m_n1;
		public GImage m_n2;
		public GTextField m_title_02;
		public UI_Open_13 m_Open_13;
		public UI_Open_10 m_Open_10;
		public UI_Open_09 m_Open_09;
		public Transition m_t0;
		public const string URL = "ui://jx2h9magm58w2w";

		public static UI_Huodong_main_vipban CreateInstance()
		{
			return (UI_Huodong_main_vipban)UIPackage.CreateObject("Denglu", "Huodong_main_vipban");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			// c1 and c2 are separate controllers, so changing the page of one does not move the
			// other.
			m_c2 = GetController("c2");
			m_n12 = (GImage)GetChild("n12");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_title_02 = (GTextField)GetChild("title_02");
			m_Open_13 = (UI_Open_13)GetChild("Open_13");
			m_Open_10 = (UI_Open_10)GetChild("Open_10");
			m_Open_09 = (UI_Open_09)GetChild("Open_09");
			// Null if the component defines no transition named t0.
			m_t0 = GetTransition("t0");
		}
	}
}
