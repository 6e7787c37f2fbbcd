/*
 * Button class registered by MainBinder, with four image slots and no text or nested extension
 * fields.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_01 : GButton
    {
        public GImage m_Open_button_02_01;
        public GImage m_n29;
        public GImage m_n30;
        public GImage m_n31;

        public const string URL = "ui://5l7enwowe91y2i";
    }
}
