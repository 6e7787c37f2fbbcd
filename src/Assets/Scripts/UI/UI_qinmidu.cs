/*
 * Binds the qinmidu component of the Main package to five children, qinmidu_01 to qinmidu_05, each
 * a UI_qinmidu_01 progress bar filled by name in ConstructFromXML. The five share one class, so
 * each field holds a separate bar instance with its own value.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_qinmidu : GComponent
	{
		public UI_qinmidu_01 m_qinmidu_01;
		public UI_qinmidu_01 m_qinmidu_02;
		public UI_qinmidu_01 m_qinmidu_03;
		public UI_qinmidu_01 m_qinmidu_04;
		public UI_qinmidu_01 m_qinmidu_05;
		public const string URL = "ui://5l7enwow12rh34j";

		public static UI_qinmidu CreateInstance()
		{
			return (UI_qinmidu)UIPackage.CreateObject("Main", "qinmidu");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_qinmidu_01 = (UI_qinmidu_01)GetChild("qinmidu_01");
			m_qinmidu_02 = (UI_qinmidu_01)GetChild("qinmidu_02");
			m_qinmidu_03 = (UI_qinmidu_01)GetChild("qinmidu_03");
			m_qinmidu_04 = (UI_qinmidu_01)GetChild("qinmidu_04");
			m_qinmidu_05 = (UI_qinmidu_01)GetChild("qinmidu_05");
		}
	}
}
