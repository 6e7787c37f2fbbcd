/*
 * Binds a Cover package button holding one text field, fetched by the child name n1 after base
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Motorboat : GButton
	{
		public GTextField m_n1;
		public const string URL = "ui://5sq14b0xe5r38r";

		public static UI_Motorboat CreateInstance()
		{
			return (UI_Motorboat)UIPackage.CreateObject("Cover", "Motorboat");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GTextField)GetChild("n1");
		}
	}
}
