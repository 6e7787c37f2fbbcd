/*
 * Button binding for yc_cover_button_03. CreateInstance casts the created object, which works only
 * when the Cover package produces this class for that item. ConstructFromXML then stores image n1,
 * the Jiaoxue_shou component and transition t0.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_cover_button_03 : GButton
    {
        public GImage m_n1;
        public GComponent m_Jiaoxue_shou;
        public Transition m_t0;
        public const string URL = "ui://5sq14b0xv3vif0";

        public UI_yc_cover_button_03()
        {
        }

        public static UI_yc_cover_button_03 CreateInstance()
        {
            return (UI_yc_cover_button_03)UIPackage.CreateObject("Cover", "yc_cover_button_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            m_Jiaoxue_shou = (GComponent)GetChild("Jiaoxue_shou");
            m_t0 = GetTransition("t0");
        }
    }
}
