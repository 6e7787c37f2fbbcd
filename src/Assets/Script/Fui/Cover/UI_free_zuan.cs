/*
 * Cover-package button combining a controller, an image, a loader, two text fields and a
 * transition, all fetched by name once the base has built them.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_free_zuan : GButton
	{
		public Controller m_c1;
		public GImage m_n2;
		public GTextField m_font_time;
		public GLoader m_loader_icon;
		public GTextField m_font_num;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xpyiifa";

		public UI_free_zuan()
		{
		}

		public static UI_free_zuan CreateInstance()
		{
			return (UI_free_zuan)UIPackage.CreateObject("Cover", "free_zuan");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_c1 = this.GetController("c1");
			this.m_n2 = (GImage)this.GetChild("n2");
			this.m_font_time = (GTextField)this.GetChild("font_time");
			this.m_loader_icon = (GLoader)this.GetChild("loader_icon");
			this.m_font_num = (GTextField)this.GetChild("font_num");
			// Transitions sit in their own list, separate from children, so this uses
			// GetTransition rather than GetChild; an unknown name yields null.
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
