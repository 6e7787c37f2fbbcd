/*
 * Cover-package button that caches its state controller and two image children by name when built.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_phb_close : GButton
	{
		/// <summary>
		/// The base GButton drives this controller from pointer state; this class only keeps the
		/// reference.
		/// </summary>
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;

		public const string URL = "ui://5sq14b0xfyu2e3";

		public UI_phb_close()
		{
		}

		public static UI_phb_close CreateInstance()
		{
			return (UI_phb_close)UIPackage.CreateObject("Cover", "phb_close");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_button = this.GetController("button");
			this.m_n1 = (GImage)this.GetChild("n1");
			this.m_n2 = (GImage)this.GetChild("n2");
		}
	}
}
