/*
 * Typed GButton wrapper for renzhe_button_start. CreateInstance casts whatever UIPackage creates,
 * so it throws unless the package builds this class.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_button_start : GButton
	{
		public const string URL = "ui://31hfa3d1t5mrx";

		public static UI_renzhe_button_start CreateInstance()
		{
			return (UI_renzhe_button_start)UIPackage.CreateObject("Arengzhe", "renzhe_button_start");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
