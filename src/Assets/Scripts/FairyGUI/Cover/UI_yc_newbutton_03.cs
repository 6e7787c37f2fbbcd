/*
 * Two-image button binding with a button controller, laid out the same way as UI_yc_button_04.
 * UI_yc_lvup casts its yc_newbutton_03 child to this class. The fields are set in ConstructFromXML
 * after the base call builds the children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_newbutton_03 : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://5sq14b0xd2vbda";

        public UI_yc_newbutton_03()
        {
        }

        public static UI_yc_newbutton_03 CreateInstance()
        {
            return (UI_yc_newbutton_03)UIPackage.CreateObject("Cover", "yc_newbutton_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
        }
    }
}
