/*
 * Button binding with only image n1 and transition t0, and no Jiaoxue_shou child. UI_yc_lvup
 * reaches an instance of it through its m_yc_cover_button_04 field once both have been
 * constructed.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_cover_button_04 : GButton
    {
        public GImage m_n1;
        public Transition m_t0;
        public const string URL = "ui://5sq14b0xv3vif1";

        public UI_yc_cover_button_04()
        {
        }

        public static UI_yc_cover_button_04 CreateInstance()
        {
            return (UI_yc_cover_button_04)UIPackage.CreateObject("Cover", "yc_cover_button_04");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            m_t0 = GetTransition("t0");
        }
    }
}
