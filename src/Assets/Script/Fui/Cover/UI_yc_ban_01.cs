/*
 * Cover-package panel component combining images, three text fields, a loader and three nested
 * button types, bound by name once the base has built the children from XML. The nested button
 * casts depend on UI_phb_button_play, UI_btn_get and UI_btn_playerAgain being registered for their
 * items.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_yc_ban_01 : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n1;
		public GImage m_n2;
		public GImage m_n3;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GTextField m_Main_Title_02;
		public UI_phb_button_play m_phb_button_play;
		public GLoader m_zzq_01;
		public GImage m_n9;
		public UI_btn_get m_btn_get;
		public UI_btn_playerAgain m_btn_playAgain;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xnuo1d7";

		public UI_yc_ban_01()
		{
		}

		public static UI_yc_ban_01 CreateInstance()
		{
			return (UI_yc_ban_01)UIPackage.CreateObject("Cover", "yc_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_c1 = this.GetController("c1");
			this.m_n0 = (GImage)this.GetChild("n0");
			this.m_n1 = (GImage)this.GetChild("n1");
			this.m_n2 = (GImage)this.GetChild("n2");
			this.m_n3 = (GImage)this.GetChild("n3");
			this.m_font_01 = (GTextField)this.GetChild("font_01");
			this.m_font_02 = (GTextField)this.GetChild("font_02");
			this.m_Main_Title_02 = (GTextField)this.GetChild("Main_Title_02");
			this.m_phb_button_play = (UI_phb_button_play)this.GetChild("phb_button_play");
			this.m_zzq_01 = (GLoader)this.GetChild("zzq_01");
			this.m_n9 = (GImage)this.GetChild("n9");
			this.m_btn_get = (UI_btn_get)this.GetChild("btn_get");
			// The child is named btn_playAgain while its type is UI_btn_playerAgain; the lookup
			// uses the child name, so renaming the type alone does not change it.
			this.m_btn_playAgain = (UI_btn_playerAgain)this.GetChild("btn_playAgain");
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
