/*
 * Cover-package button whose image and transition are cached by name during construction;
 * UI_con_role keeps it in m_angle_1.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_tompack3 : GButton
	{
		public GImage m_n3;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xfwh9ek";

		public UI_tompack3()
		{
		}

		public static UI_tompack3 CreateInstance()
		{
			return (UI_tompack3)UIPackage.CreateObject("Cover", "tompack3");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n3 = (GImage)this.GetChild("n3");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
