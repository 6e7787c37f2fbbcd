/*
 * Binds a Cover package button holding two images and one transition, fetching each by name into a
 * typed field after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Right : GButton
	{
		public GImage m_Right_01;
		public GImage m_n2;
		public Transition m_t0;
		public const string URL = "ui://5sq14b0xe5r391";

		public static UI_Right CreateInstance()
		{
			return (UI_Right)UIPackage.CreateObject("Cover", "Right");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Right_01 = (GImage)GetChild("Right_01");
			m_n2 = (GImage)GetChild("n2");
			m_t0 = GetTransition("t0");
		}
	}
}
