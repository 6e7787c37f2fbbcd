/*
 * Cover-package button with one image and one transition, both cached by name; UI_con_role binds
 * it to its child named angle.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_tompack1 : GButton
	{
		public GImage m_n1;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xv1avea";

		public UI_tompack1()
		{
		}

		public static UI_tompack1 CreateInstance()
		{
			return (UI_tompack1)UIPackage.CreateObject("Cover", "tompack1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n1 = (GImage)this.GetChild("n1");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
