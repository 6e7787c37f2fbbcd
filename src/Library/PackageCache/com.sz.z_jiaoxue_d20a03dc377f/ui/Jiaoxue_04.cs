/*
 * Binds the Z_Jiaoxue package's Jiaoxue_04 component. After the base builds the children,
 * ConstructFromXML caches the black and teach_yuan images, leaving null for any name it cannot
 * find.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
	public class UI_Jiaoxue_04: GComponent
	{
		public GImage m_black;
		public GImage m_teach_yuan;
		public const string URL = "ui://0nuoy9gblhk4f";

		public UI_Jiaoxue_04()
		{
		}

		public static UI_Jiaoxue_04 CreateInstance()
		{
			return (UI_Jiaoxue_04)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_black = (GImage)GetChild("black");
			m_teach_yuan = (GImage)GetChild("teach_yuan");
		}
	}
}
