/*
 * Wraps the phb_guize_2 item, whose only cached child is the text field n0, looked up after the
 * base setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_guize_2 : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_n0;
		public const string URL = "ui://qsdv89oyhdma2s";

		public static UI_phb_guize_2 CreateInstance()
		{
			return (UI_phb_guize_2)UIPackage.CreateObject("Z_phb", "phb_guize_2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GTextField)GetChild("n0");
		}
	}
}
