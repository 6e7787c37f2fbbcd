/*
 * Wraps the phb_dwts item, caching the image phb_black and the nested UI_phb_dwts_1 panel after
 * the base setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_phb
{
	public class UI_phb_dwts : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_phb_black;
		public UI_phb_dwts_1 m_phb_dwts_1;
		public const string URL = "ui://qsdv89oyip932m";

		public static UI_phb_dwts CreateInstance()
		{
			return (UI_phb_dwts)UIPackage.CreateObject("Z_phb", "phb_dwts");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_phb_black = (FairyGUI.GImage)GetChild("phb_black");
			// This cast holds only if phb_dwts_1 is bound to UI_phb_dwts_1 first.
			m_phb_dwts_1 = (UI_phb_dwts_1)GetChild("phb_dwts_1");
		}
	}
}
