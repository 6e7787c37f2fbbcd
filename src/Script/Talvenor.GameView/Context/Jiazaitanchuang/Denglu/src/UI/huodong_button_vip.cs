/*
 * Typed wrapper for the huodong_button_vip button. It has no text fields, only the button
 * controller and two images.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_huodong_button_vip : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://jx2h9magm58w2t";

		public static UI_huodong_button_vip CreateInstance()
		{
			return (UI_huodong_button_vip)UIPackage.CreateObject("Denglu", "huodong_button_vip");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// This is the controller GButton changes on press and hover, so code reading it sees
			// the live state.
			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
