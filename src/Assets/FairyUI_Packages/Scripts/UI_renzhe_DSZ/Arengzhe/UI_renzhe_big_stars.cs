/*
 * FairyGUI component class for the Arengzhe item renzhe_big_stars: CreateInstance builds it
 * through UIPackage, and ConstructFromXML binds controller c1 to m_c1 once the base build is done.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_big_stars : GComponent
	{
		public Controller m_c1;
		public const string URL = "ui://31hfa3d1t5mrw";

		public static UI_renzhe_big_stars CreateInstance()
		{
			return (UI_renzhe_big_stars)UIPackage.CreateObject("Arengzhe", "renzhe_big_stars");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
		}
	}
}
