/*
 * Binds the con_model button of the Main package to its heartCtrl controller and four children,
 * including a UI_qinmidu component. ConstructFromXML fills each by name as FairyGUI builds the
 * object, and a missing name leaves its field null.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_con_model : GButton
	{
		public Controller m_heartCtrl;
		public GGraph m_graph_model;
		public GTextField m_TEXT;
		public GImage m_shadow;
		public UI_qinmidu m_heart;
		public const string URL = "ui://5l7enwowep6s22";

		public static UI_con_model CreateInstance()
		{
			return (UI_con_model)UIPackage.CreateObject("Main", "con_model");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_heartCtrl = GetController("heartCtrl");
			m_graph_model = (GGraph)GetChild("graph_model");
			m_TEXT = (GTextField)GetChild("TEXT");
			m_shadow = (GImage)GetChild("shadow");
			m_heart = (UI_qinmidu)GetChild("heart");
		}
	}
}
