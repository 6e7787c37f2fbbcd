/*
 * Wraps vs_main_jiesuan in Z_VS, binding graphs, images, two components, two title text fields, an
 * effect graph and the OpenPanel and OpenPanel_1 transitions by child name during
 * ConstructFromXML. CreateInstance's cast needs URL to have been registered for this class first.
 */
namespace Talvenor.Z_VS
{
	public partial class UI_vs_main_jiesuan : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_other_03;
		public FairyGUI.GGraph m_n13;
		public FairyGUI.GGraph m_n4;
		public FairyGUI.GGraph m_n14;
		public FairyGUI.GGraph m_n8;
		public FairyGUI.GImage m_vs_ban_01;
		public FairyGUI.GImage m_phb_ban_01;
		public FairyGUI.GImage m_vs_win;
		public FairyGUI.GComponent m_phb_ban_00;
		/// <summary>
		/// The two GTextField fields are the only text children bound here.
		/// </summary>
		public FairyGUI.GTextField m_Main_Title_01;
		public FairyGUI.GImage m_vs_ban_01_2;
		public FairyGUI.GImage m_phb_ban_01_2;
		public FairyGUI.GComponent m_phb_ban_08;
		public FairyGUI.GTextField m_Main_Title_02;
		public FairyGUI.GImage m_n15;
		public FairyGUI.GGraph m_graph_eff;
		/// <summary>
		/// Two transitions are bound separately under the names OpenPanel and OpenPanel_1. Nothing
		/// here plays either one, so callers pick which to run.
		/// </summary>
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_OpenPanel_1;
		public const string URL = "ui://qhb9db48qaxsh";

		public static UI_vs_main_jiesuan CreateInstance()
		{
			return (UI_vs_main_jiesuan)FairyGUI.UIPackage.CreateObject("Z_VS", "vs_main_jiesuan");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Each cast below throws InvalidCastException if the named child has another runtime
			// type. That stops construction partway, leaving the later fields null.
			base.ConstructFromXML(xml);

			m_other_03 = (FairyGUI.GImage)GetChild("other_03");
			m_n13 = (FairyGUI.GGraph)GetChild("n13");
			m_n4 = (FairyGUI.GGraph)GetChild("n4");
			m_n14 = (FairyGUI.GGraph)GetChild("n14");
			m_n8 = (FairyGUI.GGraph)GetChild("n8");
			m_vs_ban_01 = (FairyGUI.GImage)GetChild("vs_ban_01");
			m_phb_ban_01 = (FairyGUI.GImage)GetChild("phb_ban_01");
			m_vs_win = (FairyGUI.GImage)GetChild("vs_win");
			m_phb_ban_00 = (FairyGUI.GComponent)GetChild("phb_ban_00");
			m_Main_Title_01 = (FairyGUI.GTextField)GetChild("Main_Title_01");
			m_vs_ban_01_2 = (FairyGUI.GImage)GetChild("vs_ban_01");
			m_phb_ban_01_2 = (FairyGUI.GImage)GetChild("phb_ban_01");
			m_phb_ban_08 = (FairyGUI.GComponent)GetChild("phb_ban_08");
			m_Main_Title_02 = (FairyGUI.GTextField)GetChild("Main_Title_02");
			m_n15 = (FairyGUI.GImage)GetChild("n15");
			m_graph_eff = (FairyGUI.GGraph)GetChild("graph_eff");
			m_OpenPanel = GetTransition("OpenPanel");
			m_OpenPanel_1 = GetTransition("OpenPanel_1");
		}
	}
}
