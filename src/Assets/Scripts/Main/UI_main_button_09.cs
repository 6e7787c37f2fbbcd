/*
 * Button class registered by MainBinder, with five image slots and one text field,
 * Main_entry_name_16.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_09 : GButton
    {
        public GImage m_Open_button_02_18;
        public GImage m_n73;
        public GImage m_Open_button_02_32;
        public GImage m_n75;
        public GImage m_n76;
        public GTextField m_Main_entry_name_16;

        public const string URL = "ui://5l7enwowmi0y47";
    }
}
