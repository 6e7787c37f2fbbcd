/*
 * Binds the plus button of the Main package to its controller and two images, filled by name in
 * ConstructFromXML. It has no title text child, so GButton's title has nothing to show.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_plus : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://5l7enwow9j1l49";

		public static UI_plus CreateInstance()
		{
			return (UI_plus)UIPackage.CreateObject("Main", "plus");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
