/*
 * Button extension for the End package's Rank_icon item. It holds its c1 controller, its Rank
 * image and the n1 child, which is kept as a plain GComponent.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.End
{
	public class UI_Rank_icon : GButton
	{
		public Controller m_c1;
		public GImage m_Rank;
		public GComponent m_n1;
		public const string URL = "ui://tsxhh807wp585";

		public static UI_Rank_icon CreateInstance()
		{
			return (UI_Rank_icon)UIPackage.CreateObject("End", "Rank_icon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Rank = (GImage)GetChild("Rank");
			m_n1 = (GComponent)GetChild("n1");
		}
	}
}
