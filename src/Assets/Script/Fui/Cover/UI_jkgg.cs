/*
 * Cover-package component with one image child, cached by name during construction.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_jkgg : GComponent
	{
		public GImage m_n0;

		public const string URL = "ui://5sq14b0xpzg9be";

		public UI_jkgg()
		{
		}

		public static UI_jkgg CreateInstance()
		{
			// The Cover package must already be loaded, since CreateObject looks the item up by
			// package and item name.
			return (UI_jkgg)UIPackage.CreateObject("Cover", "jkgg");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_n0 = (GImage)this.GetChild("n0");
		}
	}
}
