/*
 * Component binding with two images, two text fields and a UI_btn_plus child. CreateInstance loads
 * yc_heart from the Cover package. ConstructFromXML stores the parts by name so callers can reach
 * font_01 and font_heartNum without searching the tree.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_heart : GComponent
    {
        public GImage m_n1;
        public GTextField m_font_01;
        public GImage m_n5;
        public UI_btn_plus m_n6;
        public GTextField m_font_heartNum;
        public const string URL = "ui://5sq14b0xnuo1cn";

        public UI_yc_heart()
        {
        }

        public static UI_yc_heart CreateInstance()
        {
            return (UI_yc_heart)UIPackage.CreateObject("Cover", "yc_heart");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            m_font_01 = (GTextField)GetChild("font_01");
            m_n5 = (GImage)GetChild("n5");
            m_n6 = (UI_btn_plus)GetChild("n6");
            m_font_heartNum = (GTextField)GetChild("font_heartNum");
        }
    }
}
