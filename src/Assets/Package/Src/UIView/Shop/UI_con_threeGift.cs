/*
 * Wraps con_threeGift: a graph n1 plus a UI_shop_ban_new2_1 panel named gift, both looked up by
 * name during construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_con_threeGift : GComponent
    {
        public GGraph m_n1;
        public UI_shop_ban_new2_1 m_gift;
        public const string URL = "ui://5g8lhliisd7j3e";

        public static UI_con_threeGift CreateInstance()
        {
            return (UI_con_threeGift)UIPackage.CreateObject("Shop", "con_threeGift");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GGraph)GetChild("n1");
            // The cast throws unless gift is built as UI_shop_ban_new2_1.
            m_gift = (UI_shop_ban_new2_1)GetChild("gift");
        }
    }
}
