/*
 * Cover-package button caching one image and one transition by name; it is the type UI_con_role
 * casts its Talvenor_1 child to.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_tompack4 : GButton
	{
		public GImage m_n4;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xfwh9el";

		public UI_tompack4()
		{
		}

		public static UI_tompack4 CreateInstance()
		{
			return (UI_tompack4)UIPackage.CreateObject("Cover", "tompack4");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n4 = (GImage)this.GetChild("n4");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
