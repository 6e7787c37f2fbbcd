/*
 * Panel shop_ban_03_3, used as the shop child of UI_Recharge_main. It binds controller c1, an
 * image, a UI_Close button, a UI_Open_07 button btn_shop, a UI_Open_05 button btn_Get, and the two
 * panel transitions.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_03_3 : GComponent
    {
        public Controller m_c1;
        public GImage m_shop_ban_03;
        public UI_Close m_Close;
        public UI_Open_07 m_btn_shop;
        public UI_Open_05 m_btn_Get;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliija4b1i";

        public static UI_shop_ban_03_3 CreateInstance()
        {
            return (UI_shop_ban_03_3)UIPackage.CreateObject("Shop", "shop_ban_03_3");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_shop_ban_03 = (GImage)GetChild("shop_ban_03");
            m_Close = (UI_Close)GetChild("Close");
            // btn_shop and btn_Get must be created as these generated button types, or the casts
            // throw.
            m_btn_shop = (UI_Open_07)GetChild("btn_shop");
            m_btn_Get = (UI_Open_05)GetChild("btn_Get");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
