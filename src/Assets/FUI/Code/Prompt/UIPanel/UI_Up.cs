/*
 * Wraps the Up component and exposes only its list child Up_01. UI_yc_siyang instead looks up a
 * list of the same name directly on itself.
 */
namespace Talvenor.Prompt
{
	public class UI_Up : FairyGUI.GComponent
	{
		public FairyGUI.GList m_Up_01;
		public const string URL = "ui://5qisuaa9e5r3j";

		public static UI_Up CreateInstance()
		{
			return (UI_Up)FairyGUI.UIPackage.CreateObject("Prompt","Up");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_Up_01 = (FairyGUI.GList)GetChild("Up_01");
		}
	}
}
