/*
 * Panel shop_ban_new2_1, the gift child of UI_con_threeGift. ConstructFromXML binds controller c1,
 * the font_yuanjia and font_xianjia text fields, the shop_line image, the zzq_libao and zzq_zhekou
 * loaders, a UI_Close button, three UI_shop_button_new2 buttons and the two panel transitions. The
 * three buttons share one type and differ only by the name suffix _1 to _3.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_new2_1 : GComponent
    {
        public Controller m_c1;
        public GTextField m_font_yuanjia;
        public GTextField m_font_xianjia;
        public GImage m_shop_line;
        public GLoader m_zzq_libao;
        public GLoader m_zzq_zhekou;
        public UI_Close m_btn_close;
        public UI_shop_button_new2 m_shop_button_new2_1;
        public UI_shop_button_new2 m_shop_button_new2_2;
        public UI_shop_button_new2 m_shop_button_new2_3;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliiv1av3b";

        public static UI_shop_ban_new2_1 CreateInstance()
        {
            return (UI_shop_ban_new2_1)UIPackage.CreateObject("Shop", "shop_ban_new2_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // c1 is null if the item defines no controller of that name, so code that switches its
            // page must check.
            m_c1 = GetController("c1");
            m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_shop_line = (GImage)GetChild("shop_line");
            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            m_zzq_zhekou = (GLoader)GetChild("zzq_zhekou");
            m_btn_close = (UI_Close)GetChild("btn_close");
            // Each of the three lookups needs its exact name; renaming one in the package leaves
            // only that field null.
            m_shop_button_new2_1 = (UI_shop_button_new2)GetChild("shop_button_new2_1");
            m_shop_button_new2_2 = (UI_shop_button_new2)GetChild("shop_button_new2_2");
            m_shop_button_new2_3 = (UI_shop_button_new2)GetChild("shop_button_new2_3");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
