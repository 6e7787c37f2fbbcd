/*
 * Binds a Cover package button that holds two images and one transition, exposing each as a typed
 * field looked up by child name after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Left : GButton
	{
		public GImage m_Left;
		public GImage m_n2;
		public Transition m_t1;
		public const string URL = "ui://5sq14b0xe5r38z";

		public static UI_Left CreateInstance()
		{
			return (UI_Left)UIPackage.CreateObject("Cover", "Left");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Left = (GImage)GetChild("Left");
			m_n2 = (GImage)GetChild("n2");
			m_t1 = GetTransition("t1");
		}
	}
}
