/*
 * Binds the jineng component of the Main package to three images, a loader and a text field, all
 * filled by name during construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_jineng : GComponent
	{
		public GImage m_n4;
		public GImage m_n5;
		public GImage m_n2;
		public GLoader m_zzq_01;
		public GTextField m_font_04;
		public const string URL = "ui://5l7enwowarfg34r";

		public static UI_jineng CreateInstance()
		{
			return (UI_jineng)UIPackage.CreateObject("Main", "jineng");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (GImage)GetChild("n4");
			m_n5 = (GImage)GetChild("n5");
			m_n2 = (GImage)GetChild("n2");
			// This child is a GLoader rather than a fixed image, so what it shows is chosen at run
			// time through its url.
			m_zzq_01 = (GLoader)GetChild("zzq_01");
			m_font_04 = (GTextField)GetChild("font_04");
		}
	}
}
