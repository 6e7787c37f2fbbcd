/*
 * Binds a larger Cover component that nests other generated classes: two newbutton types and three
 * cover-button types sit beside images, a title and the gold_num text field, along with
 * controllers c1 and c2 and transitions t0 and t1. CreateInstance loads the item, and
 * ConstructFromXML then looks up each part by name. Nothing here switches a controller or plays a
 * transition, so callers must do that.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_lvup : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_yc_newtb_0;
        public GImage m_yc_newtb_01;
        public GImage m_yc_newtb_03;
        public UI_yc_newbutton_03 m_yc_newbutton_03;
        public UI_yc_newbutton_04 m_yc_newbutton_04;
        public GTextField m_Title_01;
        public GImage m_n9;
        public GTextField m_gold_num;
        public UI_yc_cover_button_01 m_yc_cover_button_01;
        public UI_yc_cover_button_04 m_yc_cover_button_04;
        public UI_yc_cover_button_06 m_yc_cover_button_06;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://5sq14b0xd2vbdc";

        public UI_yc_lvup()
        {
        }

        public static UI_yc_lvup CreateInstance()
        {
            return (UI_yc_lvup)UIPackage.CreateObject("Cover", "yc_lvup");
        }

        public override void ConstructFromXML(XML xml)
        {
            // This call must come first, because it creates the children, controllers and
            // transitions that the lookups below search; before it, each lookup would find
            // nothing.
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            m_yc_newtb_0 = (GImage)GetChild("yc_newtb_0");
            m_yc_newtb_01 = (GImage)GetChild("yc_newtb_01");
            m_yc_newtb_03 = (GImage)GetChild("yc_newtb_03");
            // These casts to nested generated types need the child items built as those classes,
            // or they throw an InvalidCastException.
            m_yc_newbutton_03 = (UI_yc_newbutton_03)GetChild("yc_newbutton_03");
            m_yc_newbutton_04 = (UI_yc_newbutton_04)GetChild("yc_newbutton_04");
            m_Title_01 = (GTextField)GetChild("Title_01");
            m_n9 = (GImage)GetChild("n9");
            m_gold_num = (GTextField)GetChild("gold_num");
            m_yc_cover_button_01 = (UI_yc_cover_button_01)GetChild("yc_cover_button_01");
            m_yc_cover_button_04 = (UI_yc_cover_button_04)GetChild("yc_cover_button_04");
            m_yc_cover_button_06 = (UI_yc_cover_button_06)GetChild("yc_cover_button_06");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
