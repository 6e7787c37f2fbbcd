/*
 * Binds the Cover package's Menu component, exposing two images, a GLoader and two transitions as
 * typed fields fetched by name after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Menu : GComponent
	{
		public GImage m_n1;
		/// <summary>
		/// A GLoader, so the icon it shows can be set at run time through its url.
		/// </summary>
		public GLoader m_loader_icon;
		public GImage m_n7;
		public Transition m_OpenPanel;
		public Transition m_t1;
		public const string URL = "ui://5sq14b0x6m50b5";

		public static UI_Menu CreateInstance()
		{
			return (UI_Menu)UIPackage.CreateObject("Cover", "Menu");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_loader_icon = (GLoader)GetChild("loader_icon");
			m_n7 = (GImage)GetChild("n7");
			m_OpenPanel = GetTransition("OpenPanel");
			m_t1 = GetTransition("t1");
		}
	}
}
