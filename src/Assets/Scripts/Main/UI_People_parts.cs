/*
 * Component class registered by MainBinder; its seven child slots match UI_Motor_parts field for
 * field, including a nested UI_People_Choice_02 and UI_Up.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_People_parts : GComponent
    {
        public GImage m_People_parts_01;
        public GImage m_People_parts_02;
        public GLoader m_People_parts_03;
        public UI_People_Choice_02 m_People_parts_04;
        public GTextField m_People_parts_05;
        public GTextField m_People_parts_06;
        public UI_Up m_People_parts_07;

        public const string URL = "ui://5l7enwowgdnw1n";
    }
}
