/*
 * Binds a Cover package button with an image and a text field, fetched by the names Yes_01 and
 * Yes_02 after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Yes : GButton
	{
		public GImage m_Yes_01;
		public GTextField m_Yes_02;
		public const string URL = "ui://5sq14b0xe5r39t";

		public static UI_Yes CreateInstance()
		{
			return (UI_Yes)UIPackage.CreateObject("Cover", "Yes");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Yes_01 = (GImage)GetChild("Yes_01");
			m_Yes_02 = (GTextField)GetChild("Yes_02");
		}
	}
}
