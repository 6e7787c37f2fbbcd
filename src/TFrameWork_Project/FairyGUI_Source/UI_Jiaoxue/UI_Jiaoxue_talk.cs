/*
 * Wraps the Jiaoxue_talk item, binding a frame image, a text field and a con_next child by name
 * during ConstructFromXML.
 */
namespace Talvenor.Z_Jiaoxue
{
	public partial class UI_Jiaoxue_talk : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_teache_kuang;
		public FairyGUI.GTextField m_font_talk;
		public FairyGUI.GComponent m_con_next;
		public const string URL = "ui://0nuoy9gbm3la9";

		public static UI_Jiaoxue_talk CreateInstance()
		{
			return (UI_Jiaoxue_talk)FairyGUI.UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_talk");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_teache_kuang = (FairyGUI.GImage)GetChild("teache_kuang");
			m_font_talk = (FairyGUI.GTextField)GetChild("font_talk");
			// This is cast only to GComponent, so it succeeds whichever GComponent subclass the
			// child was built as.
			m_con_next = (FairyGUI.GComponent)GetChild("con_next");
		}
	}
}
