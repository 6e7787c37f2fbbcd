/*
 * Button class registered by MainBinder with nineteen image slots and no text field or nested
 * extension. The names mix an Open_button_02_ series with bare n-numbers in no numeric order, so
 * fields and children can be matched only by exact name.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_08 : GButton
    {
        public GImage m_Open_button_02_08;
        public GImage m_n4;
        public GImage m_Open_button_02_07;
        public GImage m_n7;
        public GImage m_Open_button_02_09;
        public GImage m_n16;
        public GImage m_Open_button_02_10;
        public GImage m_n18;
        public GImage m_n19;
        public GImage m_Open_button_02_11;
        public GImage m_n14;
        public GImage m_Open_button_02_13;
        public GImage m_n20;
        public GImage m_n17;
        public GImage m_n15;
        public GImage m_n21;
        public GImage m_n22;
        public GImage m_n23;
        public GImage m_Main_39;

        public const string URL = "ui://5l7enwowmi0y46";
    }
}
