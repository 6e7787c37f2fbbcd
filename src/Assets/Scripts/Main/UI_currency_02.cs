/*
 * Button class registered by MainBinder; m_btn_plus is typed with Talvenor.Main.UI_plus, which is
 * how this namespace resolves UI_plus.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_currency_02 : GButton
    {
        public GImage m_n15;
        public GImage m_n16;
        public GTextField m_currency_01;
        public GTextField m_currency_02;
        public UI_plus m_btn_plus;

        public const string URL = "ui://5l7enwowgdnw16";
    }
}
