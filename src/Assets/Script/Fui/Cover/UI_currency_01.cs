/*
 * Cover-package button holding images, two text fields and two nested UI_btn_plus buttons, all
 * cached by name when built from XML.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_currency_01 : GButton
	{
		public GImage m_n21;
		public GImage m_n18;
		public GTextField m_currency_06;
		public GImage m_n19;
		public GImage m_n20;
		public GTextField m_currency_05;
		public GImage m_n13;
		public UI_btn_plus m_btn_plus1;
		public GImage m_n14;
		public UI_btn_plus m_btn_plus2;

		public const string URL = "ui://5sq14b0xe5r38e";

		public UI_currency_01()
		{
		}

		public static UI_currency_01 CreateInstance()
		{
			return (UI_currency_01)UIPackage.CreateObject("Cover", "currency_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children are looked up by the names set in the editor: an absent name leaves the
			// field null, while a child of another type makes its cast throw.
			this.m_n21 = (GImage)this.GetChild("n21");
			this.m_n18 = (GImage)this.GetChild("n18");
			this.m_currency_06 = (GTextField)this.GetChild("currency_06");
			this.m_n19 = (GImage)this.GetChild("n19");
			this.m_n20 = (GImage)this.GetChild("n20");
			this.m_currency_05 = (GTextField)this.GetChild("currency_05");
			this.m_n13 = (GImage)this.GetChild("n13");
			// Both plus buttons share the UI_btn_plus type, so that class must be registered
			// before this component is created.
			this.m_btn_plus1 = (UI_btn_plus)this.GetChild("btn_plus1");
			this.m_n14 = (GImage)this.GetChild("n14");
			this.m_btn_plus2 = (UI_btn_plus)this.GetChild("btn_plus2");
		}
	}
}
