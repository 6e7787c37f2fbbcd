/*
 * Component wrapper for the FishBox Up item. Its only cached child is the list Up_01, which is
 * available once base construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Up : GComponent
	{
		public GList m_Up_01;
		public const string URL = "ui://5oflkrkngdnw2d";

		public static UI_Up CreateInstance()
		{
			return (UI_Up)UIPackage.CreateObject("FishBox", "Up");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Up_01 = (GList)GetChild("Up_01");
		}
	}
}
