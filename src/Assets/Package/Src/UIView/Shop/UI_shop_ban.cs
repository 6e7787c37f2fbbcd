/*
 * Gift panel shop_ban, used as the gift child of UI_Libao_main. ConstructFromXML binds a loader,
 * the font_yuanjia, font_xianjia and font_time text fields, two images, the Open_06 button, a
 * UI_Close button, and the OpenPanel and ClosePanel transitions, all by child name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban : GComponent
    {
        public GLoader m_zzq_libao;
        public GTextField m_font_yuanjia;
        public GTextField m_font_xianjia;
        public GImage m_shop_line;
        public GButton m_Open_06;
        public GImage m_n5;
        public GTextField m_font_time;
        public UI_Close m_btn_close;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliiigrk1r";

        public static UI_shop_ban CreateInstance()
        {
            return (UI_shop_ban)UIPackage.CreateObject("Shop", "shop_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_shop_line = (GImage)GetChild("shop_line");
            // Open_06 is cast only to GButton, so any button class built for it passes the cast.
            m_Open_06 = (GButton)GetChild("Open_06");
            m_n5 = (GImage)GetChild("n5");
            m_font_time = (GTextField)GetChild("font_time");
            m_btn_close = (UI_Close)GetChild("btn_close");
            // Either transition is null if the item does not define it, so callers should check
            // before playing it.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
