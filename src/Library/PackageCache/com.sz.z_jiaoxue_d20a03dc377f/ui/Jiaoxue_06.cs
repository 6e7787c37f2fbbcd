/*
 * Binds the Z_Jiaoxue package's Jiaoxue_06 component. ConstructFromXML lets the base create the
 * children, then casts the black and teach_yuan children to GImage.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
	public class UI_Jiaoxue_06: GComponent
	{
		public GImage m_black;
		public GImage m_teach_yuan;
		public const string URL = "ui://0nuoy9gblhk4h";

		public UI_Jiaoxue_06()
		{
		}

		public static UI_Jiaoxue_06 CreateInstance()
		{
			return (UI_Jiaoxue_06)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_06");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_black = (GImage)GetChild("black");
			m_teach_yuan = (GImage)GetChild("teach_yuan");
		}
	}
}
