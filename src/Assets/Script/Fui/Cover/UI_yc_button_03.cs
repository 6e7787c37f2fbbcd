/*
 * Cover-package button that caches its state controller and two images by name during
 * construction.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_yc_button_03 : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;

		/// <summary>
		/// URL constant identifying this item in the package; FairyGUI extension registration keys
		/// on such URLs.
		/// </summary>
		public const string URL = "ui://5sq14b0xnuo1ct";

		public UI_yc_button_03()
		{
		}

		public static UI_yc_button_03 CreateInstance()
		{
			return (UI_yc_button_03)UIPackage.CreateObject("Cover", "yc_button_03");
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
