/*
 * Panel con_renZheAdv, held by UI_Renzhe. It binds controller c1, the font_yuanjia and
 * font_xianjia text fields, the shop_line image, a loader, a UI_Close button, a UI_shop_button_new
 * and a plain button btn_adv. Every lookup happens in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_con_renZheAdv : GComponent
    {
        public Controller m_c1;
        public GTextField m_font_yuanjia;
        public GTextField m_font_xianjia;
        public GImage m_shop_line;
        public GLoader m_zzq_libao;
        public UI_Close m_btn_close;
        public UI_shop_button_new m_shop_button_new;
        public GButton m_btn_adv;
        public const string URL = "ui://5g8lhliiu4vh4b";

        public static UI_con_renZheAdv CreateInstance()
        {
            return (UI_con_renZheAdv)UIPackage.CreateObject("Shop", "con_renZheAdv");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_shop_line = (GImage)GetChild("shop_line");
            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            // Cast to UI_Close, the close button class defined in this package; the cast throws if
            // the child was built as another type.
            m_btn_close = (UI_Close)GetChild("btn_close");
            m_shop_button_new = (UI_shop_button_new)GetChild("shop_button_new");
            m_btn_adv = (GButton)GetChild("btn_adv");
        }
    }
}
