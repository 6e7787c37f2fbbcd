/*
 * Binding for the yc_main_jiangli panel. It gathers a UI_black child, a UI_currency_01, a list, a
 * UI_Main_10_1, a close button of type UI_yc_button_close, several images, two text fields and a
 * con_prop container, plus the OpenPanel and ClosePanel transitions. ConstructFromXML stores them
 * after the base call builds the tree. Callers must fill the list and play the transitions.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_main_jiangli : GComponent
    {
        public UI_black m_n13;
        public UI_currency_01 m_currency_01;
        public GImage m_n2;
        public GImage m_n3;
        public GImage m_n4;
        public GList m_list_01;
        public UI_Main_10_1 m_Main_10_1;
        public UI_yc_button_close m_yc_button_close;
        public GImage m_n9;
        public GImage m_n8;
        public GTextField m_font_03;
        public GTextField m_font_04;
        public GComponent m_con_prop;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5sq14b0xnuo1d1";

        public UI_yc_main_jiangli()
        {
        }

        public static UI_yc_main_jiangli CreateInstance()
        {
            return (UI_yc_main_jiangli)UIPackage.CreateObject("Cover", "yc_main_jiangli");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n13 = (UI_black)GetChild("n13");
            m_currency_01 = (UI_currency_01)GetChild("currency_01");
            m_n2 = (GImage)GetChild("n2");
            m_n3 = (GImage)GetChild("n3");
            m_n4 = (GImage)GetChild("n4");
            // list_01 is a GList that this class only looks up; nothing here sets an item renderer
            // or item count.
            m_list_01 = (GList)GetChild("list_01");
            m_Main_10_1 = (UI_Main_10_1)GetChild("Main_10_1");
            m_yc_button_close = (UI_yc_button_close)GetChild("yc_button_close");
            m_n9 = (GImage)GetChild("n9");
            m_n8 = (GImage)GetChild("n8");
            m_font_03 = (GTextField)GetChild("font_03");
            m_font_04 = (GTextField)GetChild("font_04");
            m_con_prop = (GComponent)GetChild("con_prop");
            // OpenPanel and ClosePanel are only looked up here; either one stays null if the item
            // has no transition of that name.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
