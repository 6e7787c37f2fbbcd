/*
 * Outer item shop_ban_02, shaped like shop_ban_01: a component black and the inner
 * UI_shop_ban_02_2 panel, both bound by name during construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_02 : GComponent
    {
        public GComponent m_black;
        public UI_shop_ban_02_2 m_shop_ban_02_2;
        public const string URL = "ui://5g8lhliiq5pk1d";

        public static UI_shop_ban_02 CreateInstance()
        {
            return (UI_shop_ban_02)UIPackage.CreateObject("Shop", "shop_ban_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_black = (GComponent)GetChild("black");
            // The cast throws unless the child is built as UI_shop_ban_02_2.
            m_shop_ban_02_2 = (UI_shop_ban_02_2)GetChild("shop_ban_02_2");
        }
    }
}
