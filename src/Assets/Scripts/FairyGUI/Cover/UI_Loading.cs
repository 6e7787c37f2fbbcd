/*
 * Wraps the Cover package's Loading component, binding one image and a nested UI_jdt_loading child
 * by name so callers can reach them without searching the child list.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Loading : GComponent
	{
		public GImage m_n0;
		public UI_jdt_loading m_jdt_loading;
		public const string URL = "ui://5sq14b0xt8h3ao";

		public static UI_Loading CreateInstance()
		{
			return (UI_Loading)UIPackage.CreateObject("Cover", "Loading");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_jdt_loading = (UI_jdt_loading)GetChild("jdt_loading");
		}
	}
}
