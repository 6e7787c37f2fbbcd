/*
 * Button extension for the FishBox Close item. After the base has built it, ConstructFromXML
 * caches its image child, which is also named Close.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_Close : GButton
	{
		public GImage m_Close;
		public const string URL = "ui://5oflkrkngdnw1o";

		public static UI_Close CreateInstance()
		{
			return (UI_Close)UIPackage.CreateObject("FishBox", "Close");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Close = (GImage)GetChild("Close");
		}
	}
}
