/*
 * Component binding like UI_yc_tb with one extra part, the GTextField n4; it stores image n1,
 * loader zzq_01, graph eff and transitions t0 and t1. The lookups run after base.ConstructFromXML
 * so the children exist, and any missing name leaves its field null.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_zuanshi : GComponent
    {
        public GImage m_n1;
        public GLoader m_zzq_01;
        public GGraph m_eff;
        public GTextField m_n4;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://5sq14b0xi3jfdt";

        public UI_yc_zuanshi()
        {
        }

        public static UI_yc_zuanshi CreateInstance()
        {
            return (UI_yc_zuanshi)UIPackage.CreateObject("Cover", "yc_zuanshi");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_eff = (GGraph)GetChild("eff");
            m_n4 = (GTextField)GetChild("n4");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
