/*
 * Cover-package button bundling two controllers, three images, a nested UI_tanhao and a
 * transition, each bound by name after the base creates them.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_shuizuguan : GButton
	{
		public Controller m_button;
		public Controller m_c1;
		public GImage m_n5;
		public GImage m_n2;
		public GImage m_n1;
		public UI_tanhao m_prompt;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xk47qbl";

		public UI_shuizuguan()
		{
		}

		public static UI_shuizuguan CreateInstance()
		{
			return (UI_shuizuguan)UIPackage.CreateObject("Cover", "shuizuguan");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_button = this.GetController("button");
			this.m_c1 = this.GetController("c1");
			// A child missing from the XML leaves its field null; a child of the wrong kind, such
			// as a prompt that is not a UI_tanhao, makes its cast throw.
			this.m_n5 = (GImage)this.GetChild("n5");
			this.m_n2 = (GImage)this.GetChild("n2");
			this.m_n1 = (GImage)this.GetChild("n1");
			this.m_prompt = (UI_tanhao)this.GetChild("prompt");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
