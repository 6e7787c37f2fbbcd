/*
 * The Main package's plus button class, distinct from the FishBox UI_plus.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_plus : GButton
    {
        public GImage m_n0;

        public const string URL = "ui://5l7enwow9j1l49";
    }
}
