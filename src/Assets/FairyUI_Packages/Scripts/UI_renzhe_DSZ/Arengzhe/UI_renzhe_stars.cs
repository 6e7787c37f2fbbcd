/*
 * Wraps a star display: controller "c1", a background image and six numbered star images, each
 * bound by child name after construction. UI_renzhe_gk_dian holds it as its "renzhe_stars" child.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_stars : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_star_01;
		public GImage m_star_02;
		public GImage m_star_03;
		public GImage m_star_04;
		public GImage m_star_05;
		public GImage m_star_06;
		public const string URL = "ui://31hfa3d1t5mro";

		public static UI_renzhe_stars CreateInstance()
		{
			return (UI_renzhe_stars)UIPackage.CreateObject("Arengzhe", "renzhe_stars");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			// The six star images are separate fields bound from star_01 to star_06, so each must
			// be addressed on its own.
			m_star_01 = (GImage)GetChild("star_01");
			m_star_02 = (GImage)GetChild("star_02");
			m_star_03 = (GImage)GetChild("star_03");
			m_star_04 = (GImage)GetChild("star_04");
			m_star_05 = (GImage)GetChild("star_05");
			m_star_06 = (GImage)GetChild("star_06");
		}
	}
}
