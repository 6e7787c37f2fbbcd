/*
 * Same shape as Libao_main, but holds a graph n4 and a UI_shop_ban_00 gift panel; ConstructFromXML
 * fills both fields by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Libao_main_1 : GComponent
    {
        public GGraph m_n4;
        public UI_shop_ban_00 m_gift;
        public const string URL = "ui://5g8lhliitm052s";

        public static UI_Libao_main_1 CreateInstance()
        {
            return (UI_Libao_main_1)UIPackage.CreateObject("Shop", "Libao_main_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // A missing n4 leaves m_n4 null instead of throwing.
            m_n4 = (GGraph)GetChild("n4");
            m_gift = (UI_shop_ban_00)GetChild("gift");
        }
    }
}
