/*
 * Button extension for the FishBox Right item. After base construction, it caches the child image
 * named Right_01.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Right : GButton
	{
		public GImage m_Right_01;
		public const string URL = "ui://5oflkrkngdnw2b";

		public static UI_Right CreateInstance()
		{
			return (UI_Right)UIPackage.CreateObject("FishBox", "Right");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Right_01 = (GImage)GetChild("Right_01");
		}
	}
}
