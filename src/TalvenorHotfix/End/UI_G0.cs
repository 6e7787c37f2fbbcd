/*
 * Button extension for the End package's G0 item. Once the base has built its children,
 * ConstructFromXML caches the child image named G0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.End
{
	public class UI_G0 : GButton
	{
		public GImage m_G0;
		public const string URL = "ui://tsxhh807wp58w";

		public static UI_G0 CreateInstance()
		{
			return (UI_G0)UIPackage.CreateObject("End", "G0");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_G0 = (GImage)GetChild("G0");
		}
	}
}
