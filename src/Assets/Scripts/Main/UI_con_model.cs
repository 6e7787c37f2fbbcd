/*
 * Extension for the Main item "con_model" that caches an image "n41" and a text field "con_people"
 * once FairyGUI has built them. A child renamed in the package leaves its field null rather than
 * failing here.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_con_model : GComponent
    {
        public GImage m_n41;
        public GTextField m_con_people;

        public const string URL = "ui://5l7enwowep6s22";

        public static UI_con_model CreateInstance()
        {
            return (UI_con_model)UIPackage.CreateObject("Main", "con_model");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n41 = (GImage)GetChild("n41");
            m_con_people = (GTextField)GetChild("con_people");
        }
    }
}
