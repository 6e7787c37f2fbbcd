/*
 * Binds the Up component of the Main package to its two list children, Up_01 and Up_02, which
 * ConstructFromXML looks up by name. Both are null until FairyGUI has built the object.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_Up : GComponent
	{
		public GList m_Up_01;
		public GList m_Up_02;
		public const string URL = "ui://5l7enwowgdnw1u";

		public static UI_Up CreateInstance()
		{
			return (UI_Up)UIPackage.CreateObject("Main", "Up");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Up_01 = (GList)GetChild("Up_01");
			m_Up_02 = (GList)GetChild("Up_02");
		}
	}
}
