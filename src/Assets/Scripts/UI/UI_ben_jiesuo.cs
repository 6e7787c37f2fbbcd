/*
 * Binds the ben_jiesuo component of the Main package to an image and a text field.
 * ConstructFromXML fills both by name when the package builds the object.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_ben_jiesuo : GComponent
	{
		public GImage m_n2;
		public GTextField m_font_04;
		public const string URL = "ui://5l7enwoweo4g34w";

		public static UI_ben_jiesuo CreateInstance()
		{
			return (UI_ben_jiesuo)UIPackage.CreateObject("Main", "ben_jiesuo");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n2 = (GImage)GetChild("n2");
			m_font_04 = (GTextField)GetChild("font_04");
		}
	}
}
