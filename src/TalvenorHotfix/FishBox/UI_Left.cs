/*
 * Button extension for the FishBox Left item. It caches its Left image once base construction has
 * created the button's children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Left : GButton
	{
		public GImage m_Left;
		public const string URL = "ui://5oflkrkngdnw29";

		public static UI_Left CreateInstance()
		{
			return (UI_Left)UIPackage.CreateObject("FishBox", "Left");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Left = (GImage)GetChild("Left");
		}
	}
}
