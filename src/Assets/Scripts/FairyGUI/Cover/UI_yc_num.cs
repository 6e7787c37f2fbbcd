/*
 * Component binding for yc_num that holds images n2 and number_jia, the text field font_01 and
 * transition t0. ConstructFromXML runs the base construction first so the named children exist,
 * then stores them. t0 is kept here for callers to play.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_num : GComponent
    {
        public GImage m_n2;
        public GImage m_number_jia;
        public GTextField m_font_01;
        public Transition m_t0;
        public const string URL = "ui://5sq14b0xvyx9du";

        public UI_yc_num()
        {
        }

        public static UI_yc_num CreateInstance()
        {
            return (UI_yc_num)UIPackage.CreateObject("Cover", "yc_num");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GImage)GetChild("n2");
            m_number_jia = (GImage)GetChild("number_jia");
            m_font_01 = (GTextField)GetChild("font_01");
            m_t0 = GetTransition("t0");
        }
    }
}
