/*
 * Typed GButton wrapper for renzhe_button_dian. CreateInstance casts whatever UIPackage creates,
 * so it throws unless the package builds this class.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_button_dian : GButton
	{
		public const string URL = "ui://31hfa3d1io8dp";

		public static UI_renzhe_button_dian CreateInstance()
		{
			return (UI_renzhe_button_dian)UIPackage.CreateObject("Arengzhe", "renzhe_button_dian");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
