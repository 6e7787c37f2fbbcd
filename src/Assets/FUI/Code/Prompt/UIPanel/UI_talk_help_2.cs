/*
 * Wraps the talk_help_2 component and caches its one text field, n0, after the base build. Nothing
 * else is bound.
 */
namespace Talvenor.Prompt
{
	public class UI_talk_help_2 : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_n0;
		public const string URL = "ui://5qisuaa9n11r2z";

		public static UI_talk_help_2 CreateInstance()
		{
			return (UI_talk_help_2)FairyGUI.UIPackage.CreateObject("Prompt","talk_help_2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GTextField)GetChild("n0");
		}
	}
}
