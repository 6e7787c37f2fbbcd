/*
 * Cover-package button whose construction fetches its state controller and two image children by
 * name, after the base has created them.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_btn_get : GButton
	{
		/// <summary>
		/// The base GButton switches this controller's pages as the button is pressed or hovered.
		/// </summary>
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;

		public const string URL = "ui://5sq14b0xtgzudo";

		public UI_btn_get()
		{
		}

		public static UI_btn_get CreateInstance()
		{
			return (UI_btn_get)UIPackage.CreateObject("Cover", "btn_get");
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
