/*
 * Button subclass for one Z_Zhifu item whose only extra field is the image child n0, looked up
 * after GButton's own setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Z_Zhifu
{
	public class UI_common_weixin : FairyGUI.GButton
	{
		public FairyGUI.GImage m_n0;
		public const string URL = "ui://bw0n3vvvucbf2";

		public static UI_common_weixin CreateInstance()
		{
			return (UI_common_weixin)UIPackage.CreateObject("Z_Zhifu", "common_weixin");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (FairyGUI.GImage)GetChild("n0");
		}
	}
}
