/*
 * Wraps the Z_Zhifu root item, caching the child n0 and the nested UI_Zhifu_main_1 panel after the
 * base setup from the XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_Zhifu
{
	public class UI_Zhifu_main : FairyGUI.GComponent
	{
		public FairyGUI.GComponent m_n0;
		public UI_Zhifu_main_1 m_Zhifu_main_1;
		public const string URL = "ui://bw0n3vvvsfp95";

		public static UI_Zhifu_main CreateInstance()
		{
			return (UI_Zhifu_main)UIPackage.CreateObject("Z_Zhifu", "Zhifu_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GComponent)GetChild("n0");
			// This cast holds only if UI_Zhifu_main_1 is bound first.
			m_Zhifu_main_1 = (UI_Zhifu_main_1)GetChild("Zhifu_main_1");
		}
	}
}
