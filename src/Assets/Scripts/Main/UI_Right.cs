/*
 * Button class registered under this URL, with one image slot.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_Right : GButton
    {
        public GImage m_Right;

        public const string URL = "ui://5l7enwowgdnw1d";
    }
}
