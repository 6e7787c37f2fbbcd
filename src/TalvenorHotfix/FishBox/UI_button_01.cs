/*
 * Button extension for the FishBox button_01 item. It caches an image, two text fields and a
 * GLoader for an icon. UI_Aquarium_01 holds one as m_btn_levelUp, and FishBoxBinder.BindAll
 * registers this type under its URL constant.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_button_01 : GButton
	{
		public GImage m_Open_03_02;
		public GTextField m_Open_03_03;
		public GTextField m_Open_03_06;
		public GLoader m_loader_icon;
		public const string URL = "ui://5oflkrkns2ep3a";

		public static UI_button_01 CreateInstance()
		{
			return (UI_button_01)UIPackage.CreateObject("FishBox", "button_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Open_03_02 = (GImage)GetChild("Open_03_02");
			m_Open_03_03 = (GTextField)GetChild("Open_03_03");
			m_Open_03_06 = (GTextField)GetChild("Open_03_06");
			m_loader_icon = (GLoader)GetChild("loader_icon");
		}
	}
}
