/*
 * A GButton subclass for the Close item that caches its single image child, named Close, after the
 * base build.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Close : GButton
	{
		public GImage m_Close;
		public const string URL = "ui://5qisuaa9e5r37";

		public static UI_Close CreateInstance()
		{
			return (UI_Close)UIPackage.CreateObject("Prompt", "Close");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_Close = (GImage)GetChild("Close");
		}
	}
}
