/*
 * Wraps the Jiaoxue_shou item and, once FairyGUI has constructed it, exposes its two images and
 * its t0 transition. UI_Jiaoxue_main and the jiaoxue_z_ panels hold many instances of it, each
 * bound to a different child name.
 */
namespace Talvenor.Z_Jiaoxue
{
	public partial class UI_Jiaoxue_shou : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_teach_quan;
		public FairyGUI.GImage m_teach_hand;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://0nuoy9gbm3laa";

		public static UI_Jiaoxue_shou CreateInstance()
		{
			return (UI_Jiaoxue_shou)FairyGUI.UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_shou");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_teach_quan = (FairyGUI.GImage)GetChild("teach_quan");
			m_teach_hand = (FairyGUI.GImage)GetChild("teach_hand");
			m_t0 = GetTransition("t0");
		}
	}
}
