/*
 * Wraps a top bar with four images, a UI_button_jia child named "plus" and two text fields named
 * "gold" and "diamond", all bound by name once the children exist. UI_renzhe_main holds it as its
 * "renzhe_up" child.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace Talvenor.Arengzhe
{
	public class UI_renzhe_up : GComponent
	{
		public GImage m_n2;
		public GImage m_n5;
		public GImage m_n6;
		public GImage m_n8;
		public UI_button_jia m_plus;
		public GTextField m_gold;
		public GTextField m_diamond;
		public const string URL = "ui://31hfa3d1io8dm";

		public static UI_renzhe_up CreateInstance()
		{
			return (UI_renzhe_up)UIPackage.CreateObject("Arengzhe", "renzhe_up");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n2 = (GImage)GetChild("n2");
			m_n5 = (GImage)GetChild("n5");
			m_n6 = (GImage)GetChild("n6");
			m_n8 = (GImage)GetChild("n8");
			m_plus = (UI_button_jia)GetChild("plus");
			m_gold = (GTextField)GetChild("gold");
			m_diamond = (GTextField)GetChild("diamond");
		}
	}
}
