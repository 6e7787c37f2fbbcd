/*
 * Button wrapper that stores image n0, a plain child component named Jiaoxue_shou and transition
 * t0 when FairyGUI constructs it. The transition is only stored here; nothing in this class plays
 * it, so callers must start t0 themselves.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_cover_button_01 : GButton
    {
        public GImage m_n0;
        public GComponent m_Jiaoxue_shou;
        public Transition m_t0;
        public const string URL = "ui://5sq14b0xv3viey";

        public UI_yc_cover_button_01()
        {
        }

        public static UI_yc_cover_button_01 CreateInstance()
        {
            return (UI_yc_cover_button_01)UIPackage.CreateObject("Cover", "yc_cover_button_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_Jiaoxue_shou = (GComponent)GetChild("Jiaoxue_shou");
            m_t0 = GetTransition("t0");
        }
    }
}
