/*
 * Cover-package button nested in UI_xianshi; construction caches its state controller, two images
 * and a transition by name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_xianshi_1 : GButton
	{
		public Controller m_button;
		public GImage m_xianshi;
		public GImage m_xianshi_1;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0x9zafbv";

		public UI_xianshi_1()
		{
		}

		public static UI_xianshi_1 CreateInstance()
		{
			return (UI_xianshi_1)UIPackage.CreateObject("Cover", "xianshi_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_button = this.GetController("button");
			this.m_xianshi = (GImage)this.GetChild("xianshi");
			// This is an image inside the button, distinct from UI_xianshi.m_xianshi_1, which
			// holds the button itself.
			this.m_xianshi_1 = (GImage)this.GetChild("xianshi_1");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
