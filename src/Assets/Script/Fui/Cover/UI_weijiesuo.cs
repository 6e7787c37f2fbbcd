/*
 * Cover-package component with a controller, an image, two text fields, a nested UI_suotou button
 * and two transitions, all fetched by name after the base builds them.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_weijiesuo : GComponent
	{
		public Controller m_c1;
		public GImage m_n4;
		public GTextField m_n1;
		public UI_suotou m_lock;
		public GTextField m_n5;
		public Transition m_t0;
		public Transition m_t1;

		public const string URL = "ui://5sq14b0xvuadbc";

		public UI_weijiesuo()
		{
		}

		public static UI_weijiesuo CreateInstance()
		{
			return (UI_weijiesuo)UIPackage.CreateObject("Cover", "weijiesuo");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_c1 = this.GetController("c1");
			this.m_n4 = (GImage)this.GetChild("n4");
			this.m_n1 = (GTextField)this.GetChild("n1");
			// The child named lock must be a UI_suotou instance, which needs that class
			// registered, or the cast throws.
			this.m_lock = (UI_suotou)this.GetChild("lock");
			this.m_n5 = (GTextField)this.GetChild("n5");
			this.m_t0 = this.GetTransition("t0");
			this.m_t1 = this.GetTransition("t1");
		}
	}
}
