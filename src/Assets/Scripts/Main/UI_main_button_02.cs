/*
 * Extension for the Main item "main_button_02": CreateInstance builds it directly from the
 * package, and ConstructFromXML caches three images and one text field.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_02 : GButton
    {
        public GImage m_livingroom__01_noclick;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_Main_entry_name_03;

        public const string URL = "ui://5l7enwowe91y2j";

        public static UI_main_button_02 CreateInstance()
        {
            return (UI_main_button_02)UIPackage.CreateObject("Main", "main_button_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The child name has a double underscore, and the lookup matches only if it is
            // reproduced exactly.
            m_livingroom__01_noclick = (GImage)GetChild("livingroom__01_noclick");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_Main_entry_name_03 = (GTextField)GetChild("Main_entry_name_03");
        }
    }
}
