/*
 * Typed wrapper over a Cover package button. CreateInstance builds it from the package, and
 * ConstructFromXML, which FairyGUI runs during construction, stores its button controller and two
 * images in fields so callers skip name lookups.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_button_04 : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://5sq14b0xnuo1cu";

        public UI_yc_button_04()
        {
        }

        public static UI_yc_button_04 CreateInstance()
        {
            return (UI_yc_button_04)UIPackage.CreateObject("Cover", "yc_button_04");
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
