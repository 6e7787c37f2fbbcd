/*
 * Cover-package panel component, nested by UI_con_cutTime as m_ban, that caches a controller, five
 * images, four text fields, four components of generated types, a plain GButton and two
 * transitions, all by name during construction. Each generated-type cast needs that type
 * registered for the child's item.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_yc_ban_zuanshi : GComponent
	{
		public Controller m_c1;
		public GImage m_Cover_02;
		public GImage m_n13;
		public GTextField m_Cover_06;
		public GTextField m_Cover_07;
		public UI_Yes m_Cover_08;
		public UI_yc_zuanshi_1 m_yc_zuanshi_1;
		public UI_NO m_NO;
		public GImage m_n15;
		public GTextField m_currency_06;
		public GImage m_n17;
		public GImage m_n18;
		public UI_yc_button_close m_btn_close;
		public GButton m_btn_adv;
		public GTextField m_Cover_061;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;

		public const string URL = "ui://5sq14b0xfyu2e2";

		public UI_yc_ban_zuanshi()
		{
		}

		public static UI_yc_ban_zuanshi CreateInstance()
		{
			return (UI_yc_ban_zuanshi)UIPackage.CreateObject("Cover", "yc_ban_zuanshi");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_c1 = this.GetController("c1");
			this.m_Cover_02 = (GImage)this.GetChild("Cover_02");
			this.m_n13 = (GImage)this.GetChild("n13");
			this.m_Cover_06 = (GTextField)this.GetChild("Cover_06");
			this.m_Cover_07 = (GTextField)this.GetChild("Cover_07");
			this.m_Cover_08 = (UI_Yes)this.GetChild("Cover_08");
			this.m_yc_zuanshi_1 = (UI_yc_zuanshi_1)this.GetChild("yc_zuanshi_1");
			this.m_NO = (UI_NO)this.GetChild("NO");
			this.m_n15 = (GImage)this.GetChild("n15");
			this.m_currency_06 = (GTextField)this.GetChild("currency_06");
			this.m_n17 = (GImage)this.GetChild("n17");
			this.m_n18 = (GImage)this.GetChild("n18");
			this.m_btn_close = (UI_yc_button_close)this.GetChild("btn_close");
			// Casting to GButton accepts any button child, including a generated subclass, so this
			// line does not depend on a registered extension.
			this.m_btn_adv = (GButton)this.GetChild("btn_adv");
			this.m_Cover_061 = (GTextField)this.GetChild("Cover_061");
			// Transitions are looked up by name here; GetTransition returns null if the item lacks
			// one.
			this.m_OpenPanel = this.GetTransition("OpenPanel");
			this.m_ClosePanel = this.GetTransition("ClosePanel");
		}
	}
}
