/*
 * Represents the button_jia item of the Arengzhe package as a GButton, made through CreateInstance
 * by package and item name.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_button_jia : GButton
	{
		public const string URL = "ui://31hfa3d1io8do";

		public static UI_button_jia CreateInstance()
		{
			return (UI_button_jia)UIPackage.CreateObject("Arengzhe", "button_jia");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
