/*
 * Wraps the "Huodong_main_rwban" component: a controller, three images and a rich text field named
 * "taskdes", all cached by name.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	public class UI_Huodong_main_rwban: GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n1;
		public GImage m_n2;
		public GRichTextField m_taskdes;
		public const string URL = "ui://jx2h9magnl9u1y";

		public static UI_Huodong_main_rwban CreateInstance()
		{
			return (UI_Huodong_main_rwban)UIPackage.CreateObject("Denglu","Huodong_main_rwban");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			// This child is typed as GRichTextField, so the package child must be a rich text
			// field; a plain text field there makes the cast throw.
			m_taskdes = (GRichTextField)GetChild("taskdes");
		}
	}
}
