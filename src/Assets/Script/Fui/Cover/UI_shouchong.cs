/*
 * Cover-package button with two controllers, two images, a nested UI_tanhao and a transition, all
 * fetched by name after the base builds the children.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_shouchong : GButton
	{
		public Controller m_button;
		public Controller m_c1;
		public GImage m_n4;
		public GImage m_n5;
		public UI_tanhao m_prompt;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0x95xhbr";

		public UI_shouchong()
		{
		}

		public static UI_shouchong CreateInstance()
		{
			return (UI_shouchong)UIPackage.CreateObject("Cover", "shouchong");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_button = this.GetController("button");
			this.m_c1 = this.GetController("c1");
			this.m_n4 = (GImage)this.GetChild("n4");
			this.m_n5 = (GImage)this.GetChild("n5");
			// The nested child must be registered as UI_tanhao or this cast throws.
			this.m_prompt = (UI_tanhao)this.GetChild("prompt");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
