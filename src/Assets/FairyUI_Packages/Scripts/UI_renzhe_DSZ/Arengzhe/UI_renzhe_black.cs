/*
 * Typed FairyGUI wrapper for renzhe_black in the Arengzhe package. The cast in CreateInstance
 * throws unless the package creates this type, and construction adds nothing to the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_black : GComponent
	{
		public const string URL = "ui://31hfa3d1t5mry";

		public static UI_renzhe_black CreateInstance()
		{
			return (UI_renzhe_black)UIPackage.CreateObject("Arengzhe", "renzhe_black");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
