/*
 * Wraps the inner Z_Zhifu panel. After the base setup, ConstructFromXML caches its images, two
 * custom button children, the Close button, a text field and the OpenPanel and ClosePanel
 * transitions. Callers use these fields to wire clicks and play the animations.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_Zhifu
{
	public class UI_Zhifu_main_1 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n1;
		public UI_common_weixin m_common_weixin;
		public UI_common_zhifubao m_common_zhifubao;
		public FairyGUI.GImage m_n6;
		public FairyGUI.GButton m_Close;
		public FairyGUI.GTextField m_Aquariu_Eject_02_05;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://bw0n3vvvucbf4";

		public static UI_Zhifu_main_1 CreateInstance()
		{
			return (UI_Zhifu_main_1)UIPackage.CreateObject("Z_Zhifu", "Zhifu_main_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (FairyGUI.GImage)GetChild("n1");
			// These casts need Z_ZhifuBinder to map both button items first. A name absent from
			// the XML leaves its field null instead of throwing.
			m_common_weixin = (UI_common_weixin)GetChild("common_weixin");
			m_common_zhifubao = (UI_common_zhifubao)GetChild("common_zhifubao");
			m_n6 = (FairyGUI.GImage)GetChild("n6");
			m_Close = (FairyGUI.GButton)GetChild("Close");
			m_Aquariu_Eject_02_05 = (FairyGUI.GTextField)GetChild("Aquariu_Eject_02_05");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
