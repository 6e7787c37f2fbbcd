/*
 * Binds the black component of the Main package to its graph child n0, which is looked up by name
 * when FairyGUI builds the object.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_black : GComponent
	{
		public GGraph m_n0;
		public const string URL = "ui://5l7enwow9k092d";

		public static UI_black CreateInstance()
		{
			return (UI_black)UIPackage.CreateObject("Main", "black");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GGraph)GetChild("n0");
		}
	}
}
