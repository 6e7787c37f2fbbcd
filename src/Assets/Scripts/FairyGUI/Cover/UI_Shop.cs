/*
 * Binds a Cover package button with one image and one transition, each fetched by name after base
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Shop : GButton
	{
		public GImage m_Shop_02;
		public Transition m_t1;
		public const string URL = "ui://5sq14b0xe5r38v";

		public static UI_Shop CreateInstance()
		{
			return (UI_Shop)UIPackage.CreateObject("Cover", "Shop");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Shop_02 = (GImage)GetChild("Shop_02");
			m_t1 = GetTransition("t1");
		}
	}
}
