/*
 * Extension for the FishBox item "con_levelUpEff" that caches a GGraph, a text field and the
 * component's transition "t0"; UI_fish_box embeds one of these as its child "level_eff".
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_con_levelUpEff : GComponent
    {
        public GGraph m_level_eff;
        public GTextField m_n1;
        public Transition m_t0;

        public const string URL = "ui://5oflkrknkut7j4l";

        public static UI_con_levelUpEff CreateInstance()
        {
            return (UI_con_levelUpEff)UIPackage.CreateObject("FishBox", "con_levelUpEff");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_level_eff = (GGraph)GetChild("level_eff");
            m_n1 = (GTextField)GetChild("n1");
            // GetTransition returns null when the component has no transition of that name.
            m_t0 = GetTransition("t0");
        }
    }
}
