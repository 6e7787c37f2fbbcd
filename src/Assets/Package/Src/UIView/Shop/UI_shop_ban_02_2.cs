/*
 * Inner panel of shop_ban_02 with an image, a UI_Close button named Close, the Open_06 button, the
 * font_yuanjia and font_xianjia text fields, a shop_line image, and the two panel transitions.
 * ConstructFromXML binds each one by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_02_2 : GComponent
    {
        public GImage m_shop_ban_02;
        public UI_Close m_Close;
        public GButton m_Open_06;
        public GTextField m_font_yuanjia;
        public GTextField m_font_xianjia;
        public GImage m_shop_line;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliiq5pk1b";

        public static UI_shop_ban_02_2 CreateInstance()
        {
            return (UI_shop_ban_02_2)UIPackage.CreateObject("Shop", "shop_ban_02_2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_shop_ban_02 = (GImage)GetChild("shop_ban_02");
            // As in shop_ban_01_1, the close child is named Close, and any other name here would
            // leave m_Close null.
            m_Close = (UI_Close)GetChild("Close");
            m_Open_06 = (GButton)GetChild("Open_06");
            m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_shop_line = (GImage)GetChild("shop_line");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
