/*
 * Binds a Cover package button holding a single text field, fetched by the child name n1 after
 * base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_People_talvenor : GButton
	{
		public GTextField m_n1;
		public const string URL = "ui://5sq14b0xe5r38t";

		public static UI_People_talvenor CreateInstance()
		{
			return (UI_People_talvenor)UIPackage.CreateObject("Cover", "People_talvenor");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GTextField)GetChild("n1");
		}
	}
}
