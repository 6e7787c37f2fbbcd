/*
 * Pairs a UI_black child with the UI_talk_help_1 content child, in the same two-layer layout as
 * UI_helpme. Both children are already built when the lookups run.
 */
namespace Talvenor.Prompt
{
	public class UI_talk_help : FairyGUI.GComponent
	{
		public UI_black m_black;
		public UI_talk_help_1 m_talk_help_1;
		public const string URL = "ui://5qisuaa9n11r30";

		public static UI_talk_help CreateInstance()
		{
			return (UI_talk_help)FairyGUI.UIPackage.CreateObject("Prompt","talk_help");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_black = (UI_black)GetChild("black");
			m_talk_help_1 = (UI_talk_help_1)GetChild("talk_help_1");
		}
	}
}
