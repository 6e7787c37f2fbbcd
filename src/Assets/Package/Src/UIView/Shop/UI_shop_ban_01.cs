/*
 * Outer item shop_ban_01: a component named black and the UI_shop_ban_01_1 panel, both bound by
 * name during construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_01 : GComponent
    {
        public GComponent m_black;
        public UI_shop_ban_01_1 m_shop_ban_01_1;
        public const string URL = "ui://5g8lhliiq5pk1c";

        public static UI_shop_ban_01 CreateInstance()
        {
            return (UI_shop_ban_01)UIPackage.CreateObject("Shop", "shop_ban_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_black = (GComponent)GetChild("black");
            // The cast throws InvalidCastException unless this child is created as
            // UI_shop_ban_01_1.
            m_shop_ban_01_1 = (UI_shop_ban_01_1)GetChild("shop_ban_01_1");
        }
    }
}
