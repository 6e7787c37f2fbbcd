/*
 * Button item Shop_usually with controllers c1 and c2, a nested UI_shop_button, two loaders, three
 * text fields and an image. ConstructFromXML resolves every one of them by name, so the fields are
 * set once CreateInstance returns.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Shop_usually : GButton
    {
        public Controller m_c1;
        public Controller m_c2;
        public UI_shop_button m_n6;
        public GLoader m_Shop_usually_02;
        public GTextField m_Shop_usually_03;
        public GTextField m_Shop_usually_04;
        public GLoader m_zzq_hb;
        public GImage m_n8;
        public GTextField m_currency_05;
        public const string URL = "ui://5g8lhliigdnwi";

        public static UI_Shop_usually CreateInstance()
        {
            return (UI_Shop_usually)UIPackage.CreateObject("Shop", "Shop_usually");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are fetched by name; a missing one gives null rather than an error, so
            // code that changes its page must check.
            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            m_n6 = (UI_shop_button)GetChild("n6");
            // GLoader children show whatever url is assigned to them.
            m_Shop_usually_02 = (GLoader)GetChild("Shop_usually_02");
            m_Shop_usually_03 = (GTextField)GetChild("Shop_usually_03");
            m_Shop_usually_04 = (GTextField)GetChild("Shop_usually_04");
            m_zzq_hb = (GLoader)GetChild("zzq_hb");
            m_n8 = (GImage)GetChild("n8");
            m_currency_05 = (GTextField)GetChild("currency_05");
        }
    }
}
