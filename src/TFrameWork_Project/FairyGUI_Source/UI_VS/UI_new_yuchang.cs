/*
 * Wraps the new_yuchang item of the Z_VS package, exposing an image, the jdt_loading progress bar,
 * the zzq_prompt loader and two transitions once ConstructFromXML has run. CreateInstance's cast
 * succeeds only if URL has been mapped to this class with UIObjectFactory beforehand.
 */
namespace Talvenor.Z_VS
{
	public partial class UI_new_yuchang : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n3;
		public FairyGUI.GProgressBar m_jdt_loading;
		public FairyGUI.GLoader m_zzq_prompt;
		public FairyGUI.Transition m_t1;
		public FairyGUI.Transition m_t2;
		public const string URL = "ui://qhb9db48rp1hl";

		public static UI_new_yuchang CreateInstance()
		{
			return (UI_new_yuchang)FairyGUI.UIPackage.CreateObject("Z_VS", "new_yuchang");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n3 = (FairyGUI.GImage)GetChild("n3");
			m_jdt_loading = (FairyGUI.GProgressBar)GetChild("jdt_loading");
			m_zzq_prompt = (FairyGUI.GLoader)GetChild("zzq_prompt");
			m_t1 = GetTransition("t1");
			m_t2 = GetTransition("t2");
		}
	}
}
