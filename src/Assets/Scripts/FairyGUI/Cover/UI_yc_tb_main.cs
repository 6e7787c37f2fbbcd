/*
 * Like UI_yc_tb but without the GGraph. It binds image yc_newtb_03, loader zzq_01 and transitions
 * t0 and t1 from the yc_tb_main item. Each lookup is by name and gives null when the item has no
 * such part.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_tb_main : GComponent
    {
        public GImage m_yc_newtb_03;
        public GLoader m_zzq_01;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://5sq14b0xmikief";

        public UI_yc_tb_main()
        {
        }

        public static UI_yc_tb_main CreateInstance()
        {
            return (UI_yc_tb_main)UIPackage.CreateObject("Cover", "yc_tb_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_yc_newtb_03 = (GImage)GetChild("yc_newtb_03");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
