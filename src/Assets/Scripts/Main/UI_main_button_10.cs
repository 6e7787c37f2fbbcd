/*
 * Button class registered by MainBinder, with three image slots and one text field.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_10 : GButton
    {
        public GImage m_Open_button_02_34;
        public GImage m_n80;
        public GImage m_n81;
        public GTextField m_Main_entry_name_17;

        public const string URL = "ui://5l7enwowqs1h4f";
    }
}
