/*
 * Binds the phb_main_1 component of the Z_phb FairyGUI package to a typed class whose public
 * fields give direct access to its two controllers, its named child objects and its five
 * transitions. CreateInstance asks the package to build the component, and FairyGUI then calls
 * ConstructFromXML to fill each field by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_phb_main_1 : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public UI_phb_button_01 m_phb_button_01;
        public UI_phb_button_03 m_phb_button_03;
        public UI_phb_button_02 m_phb_button_02;
        public GImage m_phb_ban_05;
        public GImage m_n14;
        public GImage m_phb_ban_03;
        public UI_phb_button_04 m_phb_button_04;
        public UI_phb_ban_01 m_phb_ban_01;
        public GList m_list_02;
        public UI_phb_button_05 m_phb_button_05;
        public GImage m_phb_ban_Image;
        public GLoader m_zzq_01;
        public GImage m_phb_ban_02;
        public GImage m_phb_ban_03_2;
        public GImage m_phb_ban_04;
        public GTextField m_font_01;
        public GTextField m_font_02;
        public GTextField m_font_03;
        public GTextField m_font_04;
        public GImage m_n30;
        public GImage m_n31;
        public UI_phb_button_06 m_n32;
        public GTextField m_Main_Title_02;
        public UI_phb_ban_04 m_n34;
        public GGraph m_graph_eff;
        public GButton m_yc_cover_button_03;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public Transition m_t2;
        public Transition m_t3;
        public Transition m_t4;
        public const string URL = "ui://qsdv89oytq9lw";

        public static UI_phb_main_1 CreateInstance()
        {
            // The cast relies on the package item being bound to this class; otherwise
            // CreateObject yields a plain GComponent and the cast throws.
            return (UI_phb_main_1)UIPackage.CreateObject("Z_phb", "phb_main_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run first, because the children, controllers and transitions looked up below
            // exist only after the base class has parsed the XML.
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            // GetChild matches by name and yields null for an absent name, so the casts then leave
            // the field null; a child of another type makes the cast throw.
            m_phb_button_01 = (UI_phb_button_01)GetChild("phb_button_01");
            m_phb_button_03 = (UI_phb_button_03)GetChild("phb_button_03");
            m_phb_button_02 = (UI_phb_button_02)GetChild("phb_button_02");
            m_phb_ban_05 = (GImage)GetChild("phb_ban_05");
            m_n14 = (GImage)GetChild("n14");
            m_phb_ban_03 = (GImage)GetChild("phb_ban_03");
            m_phb_button_04 = (UI_phb_button_04)GetChild("phb_button_04");
            m_phb_ban_01 = (UI_phb_ban_01)GetChild("phb_ban_01");
            m_list_02 = (GList)GetChild("list_02");
            m_phb_button_05 = (UI_phb_button_05)GetChild("phb_button_05");
            m_phb_ban_Image = (GImage)GetChild("phb_ban_Image");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_phb_ban_02 = (GImage)GetChild("phb_ban_02");
            m_phb_ban_03_2 = (GImage)GetChild("phb_ban_03");
            m_phb_ban_04 = (GImage)GetChild("phb_ban_04");
            m_font_01 = (GTextField)GetChild("font_01");
            m_font_02 = (GTextField)GetChild("font_02");
            m_font_03 = (GTextField)GetChild("font_03");
            m_font_04 = (GTextField)GetChild("font_04");
            m_n30 = (GImage)GetChild("n30");
            m_n31 = (GImage)GetChild("n31");
            m_n32 = (UI_phb_button_06)GetChild("n32");
            m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
            m_n34 = (UI_phb_ban_04)GetChild("n34");
            m_graph_eff = (GGraph)GetChild("graph_eff");
            m_yc_cover_button_03 = (GButton)GetChild("yc_cover_button_03");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
            m_t2 = GetTransition("t2");
            m_t3 = GetTransition("t3");
            m_t4 = GetTransition("t4");
        }
    }
}
