/*
 * The FishBox package's plus button: a separate class from Talvenor.Main.UI_plus, with its own URL
 * and package name, and the one UI_currency_01 uses.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_plus : GButton
    {
        public GImage m_n0;

        public const string URL = "ui://5oflkrkngdnw1m";

        public static UI_plus CreateInstance()
        {
            return (UI_plus)UIPackage.CreateObject("FishBox", "plus");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
        }
    }
}
