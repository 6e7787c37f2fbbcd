/*
 * Wraps a component with controller "c1" and two images whose names differ only by a "_1" suffix,
 * all bound by name in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_over : GComponent
	{
		public Controller m_c1;
		public GImage m_renzhe_tb_05;
		public GImage m_renzhe_tb_05_1;
		public const string URL = "ui://31hfa3d1t5mrt";

		public static UI_renzhe_over CreateInstance()
		{
			return (UI_renzhe_over)UIPackage.CreateObject("Arengzhe", "renzhe_over");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// If "c1" is missing, m_c1 is left null and no error is raised here.
			m_c1 = GetController("c1");
			m_renzhe_tb_05 = (GImage)GetChild("renzhe_tb_05");
			m_renzhe_tb_05_1 = (GImage)GetChild("renzhe_tb_05_1");
		}
	}
}
