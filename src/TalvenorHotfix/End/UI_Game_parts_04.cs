/*
 * Progress bar extension for the End package item Game_parts_04. It caches its n1 and bar images
 * after GProgressBar's own construction has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.End
{
	public class UI_Game_parts_04 : GProgressBar
	{
		public GImage m_n1;
		public GImage m_bar;
		public const string URL = "ui://tsxhh807wp58q";

		public static UI_Game_parts_04 CreateInstance()
		{
			return (UI_Game_parts_04)UIPackage.CreateObject("End", "Game_parts_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_bar = (GImage)GetChild("bar");
		}
	}
}
