/*
 * Wraps the level_item component and caches its image child img. The field stays null if the
 * resource has no child by that name.
 */
namespace Talvenor.Prompt
{
	public class UI_level_item : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_img;
		public const string URL = "ui://5qisuaa9rbtx1s";

		public static UI_level_item CreateInstance()
		{
			return (UI_level_item)FairyGUI.UIPackage.CreateObject("Prompt","level_item");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_img = (FairyGUI.GImage)GetChild("img");
		}
	}
}
