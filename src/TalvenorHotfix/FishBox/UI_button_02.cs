/*
 * Button extension for the FishBox button_02 item. It caches two images and two text fields.
 * UI_Open_03 holds one as m_button_02, and FishBoxBinder.BindAll registers this type under its URL
 * constant.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_button_02 : GButton
	{
		public GImage m_Open_03_02;
		public GTextField m_Open_03_03;
		public GImage m_Open_03_05;
		public GTextField m_Open_03_06;
		public const string URL = "ui://5oflkrkn8ir532";

		public static UI_button_02 CreateInstance()
		{
			return (UI_button_02)UIPackage.CreateObject("FishBox", "button_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Open_03_02 = (GImage)GetChild("Open_03_02");
			m_Open_03_03 = (GTextField)GetChild("Open_03_03");
			m_Open_03_05 = (GImage)GetChild("Open_03_05");
			m_Open_03_06 = (GTextField)GetChild("Open_03_06");
		}
	}
}
