/*
 * Button wrapper that stores the Jiaoxue_shou component, image n3 and transition t0. Lookups are
 * by name, so renaming a child in the Cover package leaves the matching field null instead of
 * raising an error.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_cover_button_07 : GButton
    {
        public GComponent m_Jiaoxue_shou;
        public GImage m_n3;
        public Transition m_t0;
        public const string URL = "ui://5sq14b0xqnj8f7";

        public UI_yc_cover_button_07()
        {
        }

        public static UI_yc_cover_button_07 CreateInstance()
        {
            return (UI_yc_cover_button_07)UIPackage.CreateObject("Cover", "yc_cover_button_07");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Jiaoxue_shou = (GComponent)GetChild("Jiaoxue_shou");
            m_n3 = (GImage)GetChild("n3");
            m_t0 = GetTransition("t0");
        }
    }
}
