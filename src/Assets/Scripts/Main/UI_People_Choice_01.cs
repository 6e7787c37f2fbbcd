/*
 * Button class that MainBinder maps to this URL; its public fields are typed slots for the
 * button's children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_People_Choice_01 : GButton
    {
        public GLoader m_People_Choice_01_01;
        public GImage m_n8;
        public GImage m_People_chocie_04;
        public GImage m_n5;
        public GTextField m_People_Title_02_01;

        public const string URL = "ui://5l7enwowgdnw1h";
    }
}
