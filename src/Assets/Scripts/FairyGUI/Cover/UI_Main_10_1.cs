/*
 * Binds a Cover package button that owns its own controller named button plus two images, all
 * fetched by name once base construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Main_10_1 : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://5sq14b0xfpccbn";

		public static UI_Main_10_1 CreateInstance()
		{
			return (UI_Main_10_1)UIPackage.CreateObject("Cover", "Main_10_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
