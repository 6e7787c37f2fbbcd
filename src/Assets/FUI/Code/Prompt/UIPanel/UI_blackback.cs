/*
 * Innermost layer under UI_black. ConstructFromXML caches the GGraph child blackback_01 once the
 * base build has created it.
 */
namespace Talvenor.Prompt
{
	public class UI_blackback : FairyGUI.GComponent
	{
		public FairyGUI.GGraph m_blackback_01;
		public const string URL = "ui://5qisuaa9e5r31";

		public static UI_blackback CreateInstance()
		{
			return (UI_blackback)FairyGUI.UIPackage.CreateObject("Prompt","blackback");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_blackback_01 = (FairyGUI.GGraph)GetChild("blackback_01");
		}
	}
}
