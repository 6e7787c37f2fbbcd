/*
 * Typed wrapper for the Open_06 button. It has the same child names and types as UI_Open_05 but is
 * built from a different package item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Open_06 : GButton
	{
		public GImage m_Open_01_01;
		public GTextField m_title_01;
		public const string URL = "ui://jx2h9magte1a28";

		public static UI_Open_06 CreateInstance()
		{
			return (UI_Open_06)UIPackage.CreateObject("Denglu", "Open_06");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Open_01_01 = (GImage)GetChild("Open_01_01");
			// The title property of GButton does not reach this text field, because its name is
			// not title.
			m_title_01 = (GTextField)GetChild("title_01");
		}
	}
}
