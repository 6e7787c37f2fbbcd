/*
 * Component binding with image n1, a GLoader named zzq_01, a GGraph named eff and transitions t0
 * and t1. Nothing here sets the loader's content or touches the graph; ConstructFromXML only
 * stores references after the base call builds the tree.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_tb : GComponent
    {
        public GImage m_n1;
        public GLoader m_zzq_01;
        public GGraph m_eff;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://5sq14b0xo9ptdk";

        public UI_yc_tb()
        {
        }

        public static UI_yc_tb CreateInstance()
        {
            return (UI_yc_tb)UIPackage.CreateObject("Cover", "yc_tb");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_eff = (GGraph)GetChild("eff");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
