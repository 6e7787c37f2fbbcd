/*
 * Represents the Arengzhe package's button_close item as a GButton subclass, which CreateInstance
 * builds by package and item name.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_button_close : GButton
	{
		public const string URL = "ui://31hfa3d1t5mrv";

		public static UI_button_close CreateInstance()
		{
			return (UI_button_close)UIPackage.CreateObject("Arengzhe", "button_close");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
