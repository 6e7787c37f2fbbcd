/*
 * Button class mapped by MainBinder to this URL, with slots for an image, a loader, two text
 * fields and a nested UI_Up button.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_People_Choice_02 : GButton
    {
        public GImage m_People_Choice_02_01;
        public GLoader m_People_Choice_02_02;
        public GTextField m_People_Choice_02_03;
        public GTextField m_People_Choice_02_04;
        public UI_Up m_People_Choice_02_05;

        public const string URL = "ui://5l7enwowgdnw1r";
    }
}
