/*
 * Binds a Cover package button with its own controller c1, an image and a nested UI_tanhao child,
 * each fetched by name after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
	public class UI_Rank_icon : GButton
	{
		public Controller m_c1;
		public GImage m_Rank;
		public UI_tanhao m_prompt;
		public const string URL = "ui://5sq14b0xe5r39a";

		public static UI_Rank_icon CreateInstance()
		{
			return (UI_Rank_icon)UIPackage.CreateObject("Cover", "Rank_icon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Rank = (GImage)GetChild("Rank");
			m_prompt = (UI_tanhao)GetChild("prompt");
		}
	}
}
