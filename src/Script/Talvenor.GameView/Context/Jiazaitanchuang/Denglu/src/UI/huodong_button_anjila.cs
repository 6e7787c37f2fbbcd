/*
 * Typed wrapper for the huodong_button_anjila button. After FairyGUI constructs it,
 * ConstructFromXML caches the state controller, three images and the text fields font_qiandao and
 * font_day.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_huodong_button_anjila : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public GImage m_denglu_tb_04;
		public GTextField m_font_qiandao;
		public GTextField m_font_day;
		public const string URL = "ui://jx2h9magpntp1q";

		public static UI_huodong_button_anjila CreateInstance()
		{
			return (UI_huodong_button_anjila)UIPackage.CreateObject("Denglu", "huodong_button_anjila");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GButton drives this controller's pages on press and hover, so it reflects the
			// current visual state.
			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_denglu_tb_04 = (GImage)GetChild("denglu_tb_04");
			// GButton binds its title property only to a child named title, so both text fields
			// here must be written directly.
			m_font_qiandao = (GTextField)GetChild("font_qiandao");
			m_font_day = (GTextField)GetChild("font_day");
		}
	}
}
