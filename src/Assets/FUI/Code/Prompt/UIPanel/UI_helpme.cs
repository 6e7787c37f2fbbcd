/*
 * Builds the helpme component in two layers: a UI_black child named black and the UI_helpme_1
 * content child. UI_talk_help follows the same layout.
 */
namespace Talvenor.Prompt
{
	public class UI_helpme : FairyGUI.GComponent
	{
		public UI_black m_black;
		public UI_helpme_1 m_helpme_1;
		public const string URL = "ui://5qisuaa9e5r314";

		public static UI_helpme CreateInstance()
		{
			return (UI_helpme)FairyGUI.UIPackage.CreateObject("Prompt","helpme");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_black = (UI_black)GetChild("black");
			m_helpme_1 = (UI_helpme_1)GetChild("helpme_1");
		}
	}
}
