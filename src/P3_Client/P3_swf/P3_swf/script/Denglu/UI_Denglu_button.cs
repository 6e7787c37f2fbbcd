/*
 * Wraps the "Denglu_button" button of the "Denglu" package: CreateInstance builds it through
 * FairyGUI, which then calls ConstructFromXML to cache its controller and two images in fields.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Denglu_button: GButton
	{
		public Controller m_button;
		public GImage m_n3;
		public GImage m_n4;
		public const string URL = "ui://jx2h9magplfe6";

		public static UI_Denglu_button CreateInstance()
		{
			return (UI_Denglu_button)UIPackage.CreateObject("Denglu","Denglu_button");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n3 = (GImage)GetChild("n3");
			m_n4 = (GImage)GetChild("n4");
		}
	}
}
