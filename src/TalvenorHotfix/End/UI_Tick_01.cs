/*
 * Component extension for the End package's Tick_01 item. It caches its c1 controller and its two
 * images; UI_End holds three instances of it, one for each Tick field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.End
{
	public class UI_Tick_01 : GComponent
	{
		public Controller m_c1;
		public GImage m_Tick_01_01;
		public GImage m_Tick_01_02;
		public const string URL = "ui://tsxhh807wp58t";

		public static UI_Tick_01 CreateInstance()
		{
			return (UI_Tick_01)UIPackage.CreateObject("End", "Tick_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Tick_01_01 = (GImage)GetChild("Tick_01_01");
			m_Tick_01_02 = (GImage)GetChild("Tick_01_02");
		}
	}
}
