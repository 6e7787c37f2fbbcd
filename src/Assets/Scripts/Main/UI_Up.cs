/*
 * Button class registered under this URL, with slots for two images.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_Up : GButton
    {
        public GImage m_Up_02;
        public GImage m_Up_01;

        public const string URL = "ui://5l7enwowgdnw1u";
    }
}
