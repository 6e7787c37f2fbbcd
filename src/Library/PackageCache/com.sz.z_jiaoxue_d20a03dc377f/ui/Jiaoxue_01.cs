/*
 * Binds the Z_Jiaoxue package's Jiaoxue_01 component. CreateInstance builds it from that package,
 * and ConstructFromXML caches the black and teach_yuan images after the base has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
	public class UI_Jiaoxue_01: GComponent
	{
		public GImage m_black;
		public GImage m_teach_yuan;
		public const string URL = "ui://0nuoy9gbrfdxb";

		public UI_Jiaoxue_01()
		{
		}

		public static UI_Jiaoxue_01 CreateInstance()
		{
			return (UI_Jiaoxue_01)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_black = (GImage)GetChild("black");
			m_teach_yuan = (GImage)GetChild("teach_yuan");
		}
	}
}
