/*
 * Wraps vs_main_duizhan in Z_VS. ConstructFromXML binds graphs for myMotor, myRole, otherMotor and
 * otherRole, two icon loaders, two phb_ban components, images, an effect graph and the OpenPanel
 * transition, all by child name.
 */
namespace Talvenor.Z_VS
{
	public partial class UI_vs_main_duizhan : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_other_03;
		public FairyGUI.GGraph m_graph_myMotor;
		public FairyGUI.GGraph m_graph_myRole;
		public FairyGUI.GLoader m_loader_icon1;
		/// <summary>
		/// The phb_ban_00 and phb_ban_01 children are cast only to GComponent, so they work without
		/// any extension class being registered for them.
		/// </summary>
		public FairyGUI.GComponent m_phb_ban_00;
		public FairyGUI.GGraph m_graph_otherMotor;
		public FairyGUI.GGraph m_graph_otherRole;
		public FairyGUI.GLoader m_loader_icon;
		public FairyGUI.GComponent m_phb_ban_01;
		public FairyGUI.GImage m_n8;
		public FairyGUI.GImage m_n9;
		public FairyGUI.GGraph m_graph_eff;
		public FairyGUI.Transition m_OpenPanel;
		public const string URL = "ui://qhb9db48qaxsg";

		public static UI_vs_main_duizhan CreateInstance()
		{
			return (UI_vs_main_duizhan)FairyGUI.UIPackage.CreateObject("Z_VS", "vs_main_duizhan");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_other_03 = (FairyGUI.GImage)GetChild("other_03");
			m_graph_myMotor = (FairyGUI.GGraph)GetChild("graph_myMotor");
			m_graph_myRole = (FairyGUI.GGraph)GetChild("graph_myRole");
			m_loader_icon1 = (FairyGUI.GLoader)GetChild("loader_icon1");
			m_phb_ban_00 = (FairyGUI.GComponent)GetChild("phb_ban_00");
			m_graph_otherMotor = (FairyGUI.GGraph)GetChild("graph_otherMotor");
			m_graph_otherRole = (FairyGUI.GGraph)GetChild("graph_otherRole");
			m_loader_icon = (FairyGUI.GLoader)GetChild("loader_icon");
			m_phb_ban_01 = (FairyGUI.GComponent)GetChild("phb_ban_01");
			m_n8 = (FairyGUI.GImage)GetChild("n8");
			m_n9 = (FairyGUI.GImage)GetChild("n9");
			m_graph_eff = (FairyGUI.GGraph)GetChild("graph_eff");
			// OpenPanel is only looked up here, so callers must play it themselves.
			m_OpenPanel = GetTransition("OpenPanel");
		}
	}
}
