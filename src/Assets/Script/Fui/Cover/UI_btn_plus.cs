/*
 * Cover-package button nested twice in UI_currency_01; construction binds its controller and two
 * image children by name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_btn_plus : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;

		public const string URL = "ui://5sq14b0x9j1lbx";

		public UI_btn_plus()
		{
		}

		public static UI_btn_plus CreateInstance()
		{
			// FairyGUI builds a plain GButton when no extension is registered for the item, and
			// this cast then throws.
			return (UI_btn_plus)UIPackage.CreateObject("Cover", "btn_plus");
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
