/*
 * Cover-package component with a controller, an image, a text field and two nested components, all
 * looked up by name during construction.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_xianshi : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GTextField m_font_time;
		public UI_xianshi_1 m_xianshi_1;
		public UI_tanhao m_tanhao;

		public const string URL = "ui://5sq14b0x9zafbw";

		public UI_xianshi()
		{
		}

		public static UI_xianshi CreateInstance()
		{
			return (UI_xianshi)UIPackage.CreateObject("Cover", "xianshi");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_c1 = this.GetController("c1");
			this.m_n0 = (GImage)this.GetChild("n0");
			this.m_font_time = (GTextField)this.GetChild("font_time");
			// The field and child share the name xianshi_1 with the UI_xianshi_1 type, and that
			// type has its own image field also called m_xianshi_1.
			this.m_xianshi_1 = (UI_xianshi_1)this.GetChild("xianshi_1");
			this.m_tanhao = (UI_tanhao)this.GetChild("tanhao");
		}
	}
}
