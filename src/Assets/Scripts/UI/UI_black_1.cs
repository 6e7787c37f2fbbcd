/*
 * Binds the black_1 component, a separate package item from black that has the same single graph
 * child n0, filling m_n0 by name during construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_black_1 : GComponent
	{
		public GGraph m_n0;
		public const string URL = "ui://5l7enwowibhu3e";

		public static UI_black_1 CreateInstance()
		{
			return (UI_black_1)UIPackage.CreateObject("Main", "black_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GGraph)GetChild("n0");
		}
	}
}
