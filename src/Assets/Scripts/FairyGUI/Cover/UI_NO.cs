/*
 * Binds a Cover package button whose two children are named Yes_01 and Yes_02, so its fields carry
 * those names as they stand.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_NO : GButton
	{
		public GImage m_Yes_01;
		public GTextField m_Yes_02;
		public const string URL = "ui://5sq14b0xfyu2e6";

		public static UI_NO CreateInstance()
		{
			return (UI_NO)UIPackage.CreateObject("Cover", "NO");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Yes_01 = (GImage)GetChild("Yes_01");
			m_Yes_02 = (GTextField)GetChild("Yes_02");
		}
	}
}
