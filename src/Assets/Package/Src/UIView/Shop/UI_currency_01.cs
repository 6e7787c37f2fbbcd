/*
 * Button currency_01 with four images (n13 to n16), the loaders currency_03 and currency_04, and
 * the text fields currency_05 and currency_06, all looked up by name in ConstructFromXML. It sits
 * inside UI_Chest_Title_01 as that header's second child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_currency_01 : GButton
    {
        public GImage m_n15;
        public GImage m_n16;
        public GImage m_n13;
        public GImage m_n14;
        public GLoader m_currency_03;
        public GLoader m_currency_04;
        public GTextField m_currency_05;
        public GTextField m_currency_06;
        public const string URL = "ui://5g8lhliigdnwn";

        public static UI_currency_01 CreateInstance()
        {
            return (UI_currency_01)UIPackage.CreateObject("Shop", "currency_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Each lookup is independent, so the n15, n16, n13, n14 order has no effect on the
            // result.
            m_n15 = (GImage)GetChild("n15");
            m_n16 = (GImage)GetChild("n16");
            m_n13 = (GImage)GetChild("n13");
            m_n14 = (GImage)GetChild("n14");
            m_currency_03 = (GLoader)GetChild("currency_03");
            m_currency_04 = (GLoader)GetChild("currency_04");
            m_currency_05 = (GTextField)GetChild("currency_05");
            m_currency_06 = (GTextField)GetChild("currency_06");
        }
    }
}
