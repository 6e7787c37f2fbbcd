/*
 * Binds the Z_Jiaoxue package's Jiaoxue_02 component. ConstructFromXML calls the base first, so
 * the black and teach_yuan images exist before they are looked up by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
	public class UI_Jiaoxue_02: GComponent
	{
		public GImage m_black;
		public GImage m_teach_yuan;
		public const string URL = "ui://0nuoy9gblhk4c";

		public UI_Jiaoxue_02()
		{
		}

		public static UI_Jiaoxue_02 CreateInstance()
		{
			return (UI_Jiaoxue_02)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_black = (GImage)GetChild("black");
			m_teach_yuan = (GImage)GetChild("teach_yuan");
		}
	}
}
