/*
 * Button binding with controller c1, image n3 and a UI_tanhao child, a smaller version of the
 * layout in UI_yc_canguan. ConstructFromXML stores these parts once the base call has built the
 * button.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_yangzhi : GButton
    {
        public Controller m_c1;
        public GImage m_n3;
        public UI_tanhao m_tanhao;
        public const string URL = "ui://5sq14b0xxuwidj";

        public UI_yc_yangzhi()
        {
        }

        public static UI_yc_yangzhi CreateInstance()
        {
            return (UI_yc_yangzhi)UIPackage.CreateObject("Cover", "yc_yangzhi");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_n3 = (GImage)GetChild("n3");
            m_tanhao = (UI_tanhao)GetChild("tanhao");
        }
    }
}
