/*
 * Wraps the wupin component, whose single cached child prop_icon is a GLoader, the FairyGUI object
 * that displays content from the url set on it.
 */
namespace Talvenor.Prompt
{
	public class UI_wupin : FairyGUI.GComponent
	{
		public FairyGUI.GLoader m_prop_icon;
		public const string URL = "ui://5qisuaa9pc9i2t";

		public static UI_wupin CreateInstance()
		{
			return (UI_wupin)FairyGUI.UIPackage.CreateObject("Prompt","wupin");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_prop_icon = (FairyGUI.GLoader)GetChild("prop_icon");
		}
	}
}
