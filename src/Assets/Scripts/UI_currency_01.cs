/*
 * Button extension for the FishBox item "currency_01" that caches seven children, including a
 * nested plus button.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_currency_01 : GButton
    {
        public GImage m_n18;
        public GImage m_n17;
        public GTextField m_currency_05;
        public GTextField m_currency_06;
        /// <summary>
        /// In this namespace UI_plus means Talvenor.FishBox.UI_plus, whereas the Main package's
        /// UI_currency_02 uses Talvenor.Main.UI_plus. The child must have been built as the FishBox
        /// class for this cast to hold.
        /// </summary>
        public UI_plus m_btn_plus;
        public GImage m_n15;
        public GImage m_n16;

        public const string URL = "ui://5oflkrkngdnw1i";

        public static UI_currency_01 CreateInstance()
        {
            return (UI_currency_01)UIPackage.CreateObject("FishBox", "currency_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n18 = (GImage)GetChild("n18");
            m_n17 = (GImage)GetChild("n17");
            m_currency_05 = (GTextField)GetChild("currency_05");
            m_currency_06 = (GTextField)GetChild("currency_06");
            m_btn_plus = (UI_plus)GetChild("btn_plus");
            m_n15 = (GImage)GetChild("n15");
            m_n16 = (GImage)GetChild("n16");
        }
    }
}
