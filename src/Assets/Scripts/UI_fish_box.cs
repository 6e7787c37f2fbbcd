/*
 * Extension for the FishBox item "fish_box", a composite holding two controllers, three fish_box
 * sub-components, a level-up effect and several plain children. ConstructFromXML caches them all
 * by name. The class of each typed child must be registered before this item is built, while the
 * GComponent-typed children accept any component.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_box : GComponent
    {
        /// <summary>
        /// Null if the component defines no controller named "c1"; the same holds for "c2".
        /// </summary>
        public Controller m_c1;
        public Controller m_c2;
        public UI_fish_box_01 m_fish_box_01;
        public UI_fish_box_02 m_fish_box_02;
        public UI_fish_box_03 m_fish_box_03;
        public GComponent m_con_fish;
        public UI_con_levelUpEff m_level_eff;
        public GImage m_n5;
        public UI_Aquarium_parts m_Aquarium_02_12;
        public GImage m_n13;
        public GTextField m_Aquarium_02_13;
        public GComponent m_fish_prop;

        public const string URL = "ui://5oflkrkntxqa2z";

        public static UI_fish_box CreateInstance()
        {
            return (UI_fish_box)UIPackage.CreateObject("FishBox", "fish_box");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            m_fish_box_01 = (UI_fish_box_01)GetChild("fish_box_01");
            m_fish_box_02 = (UI_fish_box_02)GetChild("fish_box_02");
            m_fish_box_03 = (UI_fish_box_03)GetChild("fish_box_03");
            // Cast to plain GComponent, so it succeeds whether or not an extension class is
            // registered for this child; the same holds for "fish_prop".
            m_con_fish = (GComponent)GetChild("con_fish");
            m_level_eff = (UI_con_levelUpEff)GetChild("level_eff");
            m_n5 = (GImage)GetChild("n5");
            m_Aquarium_02_12 = (UI_Aquarium_parts)GetChild("Aquarium_02_12");
            m_n13 = (GImage)GetChild("n13");
            m_Aquarium_02_13 = (GTextField)GetChild("Aquarium_02_13");
            m_fish_prop = (GComponent)GetChild("fish_prop");
        }
    }
}
