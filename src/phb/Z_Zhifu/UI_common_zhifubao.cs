/*
 * Button subclass for one Z_Zhifu item whose only extra field is the image child n1, looked up
 * after GButton's own setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_Zhifu
{
	public class UI_common_zhifubao : FairyGUI.GButton
	{
		public FairyGUI.GImage m_n1;
		public const string URL = "ui://bw0n3vvvucbf3";

		public static UI_common_zhifubao CreateInstance()
		{
			return (UI_common_zhifubao)UIPackage.CreateObject("Z_Zhifu", "common_zhifubao");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (FairyGUI.GImage)GetChild("n1");
		}
	}
}
