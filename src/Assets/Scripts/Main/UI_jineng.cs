/*
 * Button class registered by MainBinder that declares slots for ten images and one text field;
 * none of them is a nested extension class.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_jineng : GButton
    {
        public GImage m_Open_button_02_04;
        public GImage m_n40;
        public GImage m_n5;
        public GImage m_n19;
        public GImage m_n20;
        public GImage m_n18;
        public GImage m_n12;
        public GImage m_n39;
        public GTextField m_Main_entry_name_09;
        public GImage m_n48;
        public GImage m_n37;

        public const string URL = "ui://5l7enwowarfg34r";
    }
}
