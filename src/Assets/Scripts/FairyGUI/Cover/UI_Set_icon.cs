/*
 * Binds a Cover package button with one image, fetched by the child name Set_01 after base
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Set_icon : GButton
	{
		public GImage m_Set_01;
		public const string URL = "ui://5sq14b0xe5r396";

		public static UI_Set_icon CreateInstance()
		{
			return (UI_Set_icon)UIPackage.CreateObject("Cover", "Set_icon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Set_01 = (GImage)GetChild("Set_01");
		}
	}
}
