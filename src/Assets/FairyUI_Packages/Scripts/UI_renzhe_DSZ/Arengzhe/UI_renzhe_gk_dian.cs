/*
 * Wraps a package component holding two UI_renzhe_button_dian children, a UI_renzhe_stars child, a
 * number text field, controller "c1" and transition "t0". All of them are bound by name in
 * ConstructFromXML after CreateInstance builds the component.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_gk_dian : GComponent
	{
		public Controller m_c1;
		public UI_renzhe_button_dian m_renzhe_button_dian_01;
		public UI_renzhe_button_dian m_renzhe_button_dian_02;
		public UI_renzhe_stars m_renzhe_stars;
		public GTextField m_font_num;
		public Transition m_t0;
		public const string URL = "ui://31hfa3d1io8dn";

		public static UI_renzhe_gk_dian CreateInstance()
		{
			return (UI_renzhe_gk_dian)UIPackage.CreateObject("Arengzhe", "renzhe_gk_dian");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GetController and GetTransition return null when the name is absent. A renamed
			// controller or transition therefore fails later as a null reference, not here.
			m_c1 = GetController("c1");
			m_renzhe_button_dian_01 = (UI_renzhe_button_dian)GetChild("renzhe_button_dian_01");
			m_renzhe_button_dian_02 = (UI_renzhe_button_dian)GetChild("renzhe_button_dian_02");
			m_renzhe_stars = (UI_renzhe_stars)GetChild("renzhe_stars");
			m_font_num = (GTextField)GetChild("font_num");
			m_t0 = GetTransition("t0");
		}
	}
}
