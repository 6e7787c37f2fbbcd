/*
 * Button class registered by MainBinder, with five image slots whose numeric suffixes do not
 * follow declaration order.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_05 : GButton
    {
        public GImage m_Tujian_01_noclick_02;
        public GImage m_n103;
        public GImage m_n102;
        public GImage m_n99;
        public GImage m_n101;

        public const string URL = "ui://5l7enwowe91y2m";
    }
}
