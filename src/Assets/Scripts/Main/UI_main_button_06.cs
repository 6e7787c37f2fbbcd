/*
 * Button class registered by MainBinder that declares six image slots and no text fields.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_06 : GButton
    {
        public GImage m_Open_button_02_05;
        public GImage m_n24;
        public GImage m_n25;
        public GImage m_n26;
        public GImage m_n27;
        public GImage m_n28;

        public const string URL = "ui://5l7enwowe91y2n";
    }
}
