/*
 * Component binding that groups controller c1, two images, the font_time text field, a
 * UI_yc_zuanshi_1 button and a UI_yc_cover_button_05 button. ConstructFromXML stores them after
 * the base call. Callers must set font_time and select c1's page themselves.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_time : GComponent
    {
        public Controller m_c1;
        public GImage m_n12;
        public GImage m_n1;
        public GTextField m_font_time;
        public UI_yc_zuanshi_1 m_yc_zuanshi_1;
        public UI_yc_cover_button_05 m_yc_cover_button_05;
        public const string URL = "ui://5sq14b0xj4xgdf";

        public UI_yc_time()
        {
        }

        public static UI_yc_time CreateInstance()
        {
            return (UI_yc_time)UIPackage.CreateObject("Cover", "yc_time");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_n12 = (GImage)GetChild("n12");
            m_n1 = (GImage)GetChild("n1");
            m_font_time = (GTextField)GetChild("font_time");
            // These casts need the two children built as UI_yc_zuanshi_1 and
            // UI_yc_cover_button_05; otherwise they throw.
            m_yc_zuanshi_1 = (UI_yc_zuanshi_1)GetChild("yc_zuanshi_1");
            m_yc_cover_button_05 = (UI_yc_cover_button_05)GetChild("yc_cover_button_05");
        }
    }
}
