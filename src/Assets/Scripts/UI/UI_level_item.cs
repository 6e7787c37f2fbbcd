using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	/// <summary>
	/// A minimal item with one image, fetched under the name "img".
	/// </summary>
	public class UI_level_item : GComponent
	{
		public GImage m_img;
		public const string URL = "ui://5l7enwowep6s23";

		public static UI_level_item CreateInstance()
		{
			return (UI_level_item)UIPackage.CreateObject("Main", "level_item");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_img = (GImage)GetChild("img");
		}
	}
}
