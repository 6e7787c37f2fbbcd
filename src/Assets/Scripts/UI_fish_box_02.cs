/*
 * Extension for the FishBox item "fish_box_02" that caches controller "c1", eleven images and
 * transition "t0". It mirrors UI_fish_box_01 but is a separate class with its own URL and child
 * names.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_box_02 : GComponent
    {
        public Controller m_c1;
        public GImage m_fish_box_02;
        public GImage m_fish_box_02_10;
        public GImage m_fish_box_02_02;
        public GImage m_fish_box_02_03;
        public GImage m_fish_box_02_04;
        public GImage m_fish_box_02_05;
        public GImage m_fish_box_02_06;
        public GImage m_fish_box_02_07;
        public GImage m_fish_box_02_08;
        public GImage m_fish_box_02_09;
        /// <summary>
        /// Declared last even though its suffix is 01; the lookup uses the same name, so its place
        /// in the list has no effect.
        /// </summary>
        public GImage m_fish_box_02_01;
        /// <summary>
        /// Fetched from this component's transitions, so it is a different Transition object from
        /// the "t0" of the sibling classes and of UI_con_levelUpEff.
        /// </summary>
        public Transition m_t0;

        public const string URL = "ui://5oflkrknam37j4j";

        public static UI_fish_box_02 CreateInstance()
        {
            return (UI_fish_box_02)UIPackage.CreateObject("FishBox", "fish_box_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_fish_box_02 = (GImage)GetChild("fish_box_02");
            m_fish_box_02_10 = (GImage)GetChild("fish_box_02_10");
            m_fish_box_02_02 = (GImage)GetChild("fish_box_02_02");
            m_fish_box_02_03 = (GImage)GetChild("fish_box_02_03");
            m_fish_box_02_04 = (GImage)GetChild("fish_box_02_04");
            m_fish_box_02_05 = (GImage)GetChild("fish_box_02_05");
            m_fish_box_02_06 = (GImage)GetChild("fish_box_02_06");
            m_fish_box_02_07 = (GImage)GetChild("fish_box_02_07");
            m_fish_box_02_08 = (GImage)GetChild("fish_box_02_08");
            m_fish_box_02_09 = (GImage)GetChild("fish_box_02_09");
            m_fish_box_02_01 = (GImage)GetChild("fish_box_02_01");
            m_t0 = GetTransition("t0");
        }
    }
}
