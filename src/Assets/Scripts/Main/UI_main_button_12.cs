/*
 * Button class registered by MainBinder, with three images and a text field named Help_01_06.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_12 : GButton
    {
        public GImage m_Chest_tiems_01_noclick_02;
        public GImage m_n95;
        public GImage m_Main_16;
        public GTextField m_Help_01_06;

        public const string URL = "ui://5l7enwoweo4g34v";
    }
}
