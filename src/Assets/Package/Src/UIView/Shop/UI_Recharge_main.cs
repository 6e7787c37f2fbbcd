/*
 * Container for Recharge_main that pairs a component n2 with a UI_shop_ban_03_3 panel named shop.
 * CreateInstance builds it from the Shop package, and ConstructFromXML binds both fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Recharge_main : GComponent
    {
        public GComponent m_n2;
        public UI_shop_ban_03_3 m_shop;
        public const string URL = "ui://5g8lhliik3bg1m";

        public static UI_Recharge_main CreateInstance()
        {
            return (UI_Recharge_main)UIPackage.CreateObject("Shop", "Recharge_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GComponent)GetChild("n2");
            m_shop = (UI_shop_ban_03_3)GetChild("shop");
        }
    }
}
