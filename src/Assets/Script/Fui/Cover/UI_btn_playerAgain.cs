/*
 * Cover-package button created by item name; construction caches its state controller and two
 * images, and UI_yc_ban_01 nests it under a different child name.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_btn_playerAgain : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;

		public const string URL = "ui://5sq14b0xfsqyfc";

		public UI_btn_playerAgain()
		{
		}

		public static UI_btn_playerAgain CreateInstance()
		{
			return (UI_btn_playerAgain)UIPackage.CreateObject("Cover", "btn_playerAgain");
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
