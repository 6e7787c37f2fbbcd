/*
 * Button class registered by MainBinder, with five image slots.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_04 : GButton
    {
        public GImage m_China_store_02;
        public GImage m_n50;
        public GImage m_n37;
        public GImage m_n42;
        public GImage m_n43;

        public const string URL = "ui://5l7enwowe91y2l";
    }
}
