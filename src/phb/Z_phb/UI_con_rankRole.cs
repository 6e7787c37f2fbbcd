/*
 * Wraps a Z_phb item that holds a graph n1 and a con_role child typed as UI_phb_guize_1. That cast
 * succeeds only when the guize_1 item is bound to its class.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_con_rankRole : FairyGUI.GComponent
	{
		public FairyGUI.GGraph m_n1;
		public UI_phb_guize_1 m_con_role;
		public const string URL = "ui://qsdv89oyjuh42t";

		public static UI_con_rankRole CreateInstance()
		{
			return (UI_con_rankRole)UIPackage.CreateObject("Z_phb", "con_rankRole");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (FairyGUI.GGraph)GetChild("n1");
			m_con_role = (UI_phb_guize_1)GetChild("con_role");
		}
	}
}
