/*
 * Wraps the Libao_main item: a plain component child n1 and a UI_shop_ban child named gift, both
 * looked up by name in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Libao_main : GComponent
    {
        public GComponent m_n1;
        public UI_shop_ban m_gift;
        public const string URL = "ui://5g8lhliiigrk1s";

        public static UI_Libao_main CreateInstance()
        {
            return (UI_Libao_main)UIPackage.CreateObject("Shop", "Libao_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GComponent)GetChild("n1");
            // The cast throws unless gift is built as UI_shop_ban.
            m_gift = (UI_shop_ban)GetChild("gift");
        }
    }
}
