/*
 * Progress bar extension for the FishBox ProgressBar1 item. It caches its bar and n1 images after
 * GProgressBar's own construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class UI_ProgressBar1 : GProgressBar
	{
		public GImage m_bar;
		public GImage m_n1;
		public const string URL = "ui://5oflkrknqqwmj3i";

		public static UI_ProgressBar1 CreateInstance()
		{
			return (UI_ProgressBar1)UIPackage.CreateObject("FishBox", "ProgressBar1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bar = (GImage)GetChild("bar");
			m_n1 = (GImage)GetChild("n1");
		}
	}
}
