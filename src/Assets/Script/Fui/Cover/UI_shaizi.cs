/*
 * Cover-package button whose one image child is cached by name during construction.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_shaizi : GButton
	{
		public GImage m_Main_03;

		public const string URL = "ui://5sq14b0xtrhkai";

		public UI_shaizi()
		{
		}

		public static UI_shaizi CreateInstance()
		{
			return (UI_shaizi)UIPackage.CreateObject("Cover", "shaizi");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GetChild matches names exactly, capital letter included, so a renamed child leaves
			// this field null.
			this.m_Main_03 = (GImage)this.GetChild("Main_03");
		}
	}
}
