/*
 * Button binding whose only stored parts are image n2 and transition t0. UI_yc_lvup casts its
 * yc_cover_button_06 child to this class, and that cast throws if the package builds the child as
 * some other type.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_cover_button_06 : GButton
    {
        public GImage m_n2;
        public Transition m_t0;
        public const string URL = "ui://5sq14b0xiblaf5";

        public UI_yc_cover_button_06()
        {
        }

        public static UI_yc_cover_button_06 CreateInstance()
        {
            return (UI_yc_cover_button_06)UIPackage.CreateObject("Cover", "yc_cover_button_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GImage)GetChild("n2");
            m_t0 = GetTransition("t0");
        }
    }
}
