/*
 * Button binding that stores image n0 and the text field named text once FairyGUI has built the
 * button. Both stay null on an instance made with the bare constructor.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_newbutton_06 : GButton
    {
        public GImage m_n0;
        public GTextField m_text;
        public const string URL = "ui://5sq14b0xwr4ies";

        public UI_yc_newbutton_06()
        {
        }

        public static UI_yc_newbutton_06 CreateInstance()
        {
            return (UI_yc_newbutton_06)UIPackage.CreateObject("Cover", "yc_newbutton_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_text = (GTextField)GetChild("text");
        }
    }
}
