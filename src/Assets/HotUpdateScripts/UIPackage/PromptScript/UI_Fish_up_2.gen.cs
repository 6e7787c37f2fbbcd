/*
 * A GButton subclass for the Fish_up_2 item that caches its only named image child, n2, after the
 * base build.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class UI_Fish_up_2 : GButton
	{
		public GImage m_n2;
		public const string URL = "ui://5qisuaa9ofg22v";

		public static UI_Fish_up_2 CreateInstance()
		{
			return (UI_Fish_up_2)UIPackage.CreateObject("Prompt", "Fish_up_2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
