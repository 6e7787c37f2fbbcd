/*
 * Button class registered by MainBinder that declares six image slots and no text fields.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_07 : GButton
    {
        public GImage m_Open_button_02_06;
        public GImage m_n32;
        public GImage m_n33;
        public GImage m_n34;
        public GImage m_n35;
        public GImage m_n36;

        public const string URL = "ui://5l7enwowe91y2o";
    }
}
