/*
 * Cover-package component with an image and a transition, nested by UI_shouchong, UI_shuizuguan
 * and UI_xianshi.
 */
namespace Talvenor.Cover
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_tanhao : GComponent
	{
		public GImage m_tanhao;
		public Transition m_t0;

		public const string URL = "ui://5sq14b0xvuadba";

		public UI_tanhao()
		{
		}

		public static UI_tanhao CreateInstance()
		{
			return (UI_tanhao)UIPackage.CreateObject("Cover", "tanhao");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_tanhao = (GImage)this.GetChild("tanhao");
			// GetTransition yields null for an unknown name rather than throwing.
			this.m_t0 = this.GetTransition("t0");
		}
	}
}
