/*
 * Smaller variant of shop_ban, used inside UI_Libao_main_1. It has no font_yuanjia, shop_line or
 * font_time children, but keeps the loader, font_xianjia, Open_06, image n5, a UI_Close button and
 * both panel transitions.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_00 : GComponent
    {
        public GLoader m_zzq_libao;
        public GTextField m_font_xianjia;
        public GButton m_Open_06;
        public GImage m_n5;
        public UI_Close m_btn_close;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliitm052r";

        public static UI_shop_ban_00 CreateInstance()
        {
            return (UI_shop_ban_00)UIPackage.CreateObject("Shop", "shop_ban_00");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // A missing name leaves its field null, while a child of the wrong type makes the cast
            // throw.
            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_Open_06 = (GButton)GetChild("Open_06");
            m_n5 = (GImage)GetChild("n5");
            m_btn_close = (UI_Close)GetChild("btn_close");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
