/*
 * Typed wrapper for the Huodong_main_tj component, of which UI_Huodong_main_tanchu_1 holds four.
 * Its ConstructFromXML caches controller c1, a loader and the Open_08 and Open_09 buttons after
 * the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_tj : GComponent
	{
		public Controller m_c1;
		public GLoader m_zzq_lb;
		public UI_Open_08 m_Open_08;
		public UI_Open_09 m_Open_09;
		public const string URL = "ui://jx2h9magnl9u1v";

		public static UI_Huodong_main_tj CreateInstance()
		{
			return (UI_Huodong_main_tj)UIPackage.CreateObject("Denglu", "Huodong_main_tj");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_zzq_lb = (GLoader)GetChild("zzq_lb");
			m_Open_08 = (UI_Open_08)GetChild("Open_08");
			m_Open_09 = (UI_Open_09)GetChild("Open_09");
		}
	}
}
