/*
 * Wraps a small package component made of one image, a GLoader for an icon and a text field for a
 * number, all bound by name once FairyGUI has created the children.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_jiangli : GComponent
	{
		public GImage m_n0;
		public GLoader m_icon;
		public GTextField m_num;
		public const string URL = "ui://31hfa3d1t5mru";

		public static UI_renzhe_jiangli CreateInstance()
		{
			return (UI_renzhe_jiangli)UIPackage.CreateObject("Arengzhe", "renzhe_jiangli");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_icon = (GLoader)GetChild("icon");
			m_num = (GTextField)GetChild("num");
		}
	}
}
