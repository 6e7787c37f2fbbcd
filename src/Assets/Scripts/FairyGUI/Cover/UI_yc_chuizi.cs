/*
 * Component wrapper, not a button. CreateInstance loads yc_chuizi from the Cover package, and
 * ConstructFromXML stores three images and the font_01 text field. If the item has no child of a
 * given name, that field is left null and nothing fails.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_chuizi : GComponent
    {
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n3;
        public GTextField m_font_01;
        public const string URL = "ui://5sq14b0xnuo1cm";

        public UI_yc_chuizi()
        {
        }

        public static UI_yc_chuizi CreateInstance()
        {
            return (UI_yc_chuizi)UIPackage.CreateObject("Cover", "yc_chuizi");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n3 = (GImage)GetChild("n3");
            m_font_01 = (GTextField)GetChild("font_01");
        }
    }
}
