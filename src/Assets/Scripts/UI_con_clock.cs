/*
 * Extension for the FishBox item "con_clock". Its only cached child, "clock", is cast to
 * UI_ProgressBar1, so that class must be registered before this item is built.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_con_clock : GComponent
    {
        public UI_ProgressBar1 m_clock;

        public const string URL = "ui://5oflkrknhi5ej4m";

        public static UI_con_clock CreateInstance()
        {
            return (UI_con_clock)UIPackage.CreateObject("FishBox", "con_clock");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_clock = (UI_ProgressBar1)GetChild("clock");
        }
    }
}
