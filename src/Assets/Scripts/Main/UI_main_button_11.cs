/*
 * Button class registered by MainBinder, with three image slots and one text field.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_11 : GButton
    {
        public GImage m_m2_02;
        public GImage m_n1;
        public GImage m_Share_03;
        public GTextField m_Main_entry_name_13;

        public const string URL = "ui://5l7enwow9ceh34u";
    }
}
