/*
 * Wraps one Z_VS package item as a typed component. CreateInstance builds the item through the
 * loaded package. ConstructFromXML then caches its images, graphs, movie clip, child component and
 * the OpenPanel transition in public fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_VS
{
	public class UI_vs_main_sousuo : GComponent
	{
		public GImage m_other_03;
		public GMovieClip m_MovieClip1;
		public GImage m_vs_sousuo;
		public GGraph m_graph_motor;
		public GGraph m_graph_role;
		public GComponent m_phb_ban_00;
		public GImage m_vs_fdj;
		public Transition m_OpenPanel;
		public const string URL = "ui://qhb9db48p77tf";

		public static UI_vs_main_sousuo CreateInstance()
		{
			// The cast succeeds only if BindAll has already mapped URL to this class; otherwise
			// the factory builds a plain component and the cast throws.
			return (UI_vs_main_sousuo)UIPackage.CreateObject("Z_VS", "vs_main_sousuo");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base setup from the XML runs before any child is looked up by name.
			base.ConstructFromXML(xml);

			m_other_03 = (GImage)GetChild("other_03");
			m_MovieClip1 = (GMovieClip)GetChild("MovieClip1");
			m_vs_sousuo = (GImage)GetChild("vs_sousuo");
			m_graph_motor = (GGraph)GetChild("graph_motor");
			m_graph_role = (GGraph)GetChild("graph_role");
			m_phb_ban_00 = (GComponent)GetChild("phb_ban_00");
			m_vs_fdj = (GImage)GetChild("vs_fdj");
			m_OpenPanel = GetTransition("OpenPanel");
		}
	}
}
