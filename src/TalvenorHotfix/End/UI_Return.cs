/*
 * Button extension for the End package's Return item. ConstructFromXML runs after the base builds
 * the button and caches its image child n0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.End
{
	public class UI_Return : GButton
	{
		public GImage m_n0;
		public const string URL = "ui://tsxhh807wp58y";

		public static UI_Return CreateInstance()
		{
			return (UI_Return)UIPackage.CreateObject("End", "Return");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
		}
	}
}
