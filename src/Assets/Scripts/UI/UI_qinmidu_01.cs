/*
 * Binds the qinmidu_01 progress bar to its two images. The image named bar is the child that
 * GProgressBar resizes to show its value.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_qinmidu_01 : GProgressBar
	{
		public GImage m_n1;
		public GImage m_bar;
		public const string URL = "ui://5l7enwow12rh34i";

		public static UI_qinmidu_01 CreateInstance()
		{
			return (UI_qinmidu_01)UIPackage.CreateObject("Main", "qinmidu_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_bar = (GImage)GetChild("bar");
		}
	}
}
