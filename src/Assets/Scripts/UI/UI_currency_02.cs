/*
 * Binds the currency_02 component of the Main package to four images, two text fields and a
 * UI_plus button. ConstructFromXML fills each field by name while FairyGUI builds the object, and
 * a name absent from the package leaves its field null.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
	public class UI_currency_02 : GComponent
	{
		public GImage m_currency_01;
		public GImage m_currency_02;
		public GTextField m_currency_05;
		public GTextField m_currency_06;
		public GImage m_n12;
		public GImage m_n13;
		public UI_plus m_plus;
		public const string URL = "ui://5l7enwowgdnw16";

		public static UI_currency_02 CreateInstance()
		{
			return (UI_currency_02)UIPackage.CreateObject("Main", "currency_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_currency_01 = (GImage)GetChild("currency_01");
			m_currency_02 = (GImage)GetChild("currency_02");
			m_currency_05 = (GTextField)GetChild("currency_05");
			m_currency_06 = (GTextField)GetChild("currency_06");
			m_n12 = (GImage)GetChild("n12");
			m_n13 = (GImage)GetChild("n13");
			m_plus = (UI_plus)GetChild("plus");
		}
	}
}
