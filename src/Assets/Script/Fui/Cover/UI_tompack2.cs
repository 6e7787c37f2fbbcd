/*
 * Cover-package button holding one image and one transition; UI_con_role holds it as m_Talvenor,
 * bound to the child of that name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_tompack2 : GButton
	{
		public GImage m_n2;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xv1aveb";

		public UI_tompack2()
		{
		}

		public static UI_tompack2 CreateInstance()
		{
			return (UI_tompack2)UIPackage.CreateObject("Cover", "tompack2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n2 = (GImage)this.GetChild("n2");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
