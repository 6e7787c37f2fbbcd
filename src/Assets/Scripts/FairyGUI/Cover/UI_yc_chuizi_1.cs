/*
 * Component wrapper for yc_chuizi_1 that holds images n5 and n3 and the text field font_01. The
 * fields are filled only once ConstructFromXML has run, so they stay null on an instance made with
 * the bare constructor.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_chuizi_1 : GComponent
    {
        public GImage m_n5;
        public GImage m_n3;
        public GTextField m_font_01;
        public const string URL = "ui://5sq14b0xnuo1cv";

        public UI_yc_chuizi_1()
        {
        }

        public static UI_yc_chuizi_1 CreateInstance()
        {
            return (UI_yc_chuizi_1)UIPackage.CreateObject("Cover", "yc_chuizi_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n5 = (GImage)GetChild("n5");
            m_n3 = (GImage)GetChild("n3");
            m_font_01 = (GTextField)GetChild("font_01");
        }
    }
}
