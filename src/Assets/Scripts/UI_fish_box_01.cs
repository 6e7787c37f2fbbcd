/*
 * Extension for the FishBox item "fish_box_01" that caches controller "c1", eleven images and
 * transition "t0" after construction. UI_fish_box holds one of these, and UI_fish_box_02 and
 * UI_fish_box_03 follow the same layout with their own child names.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_box_01 : GComponent
    {
        /// <summary>
        /// Looked up on this component, not on its parent, so it is a different controller object
        /// from UI_fish_box's m_c1.
        /// </summary>
        public Controller m_c1;
        /// <summary>
        /// This field holds an image inside the component, not the component that UI_fish_box
        /// stores under the same field name.
        /// </summary>
        public GImage m_fish_box_01;
        public GImage m_fish_box_01_07;
        public GImage m_fish_box_01_06;
        public GImage m_fish_box_01_01;
        public GImage m_fish_box_01_08;
        public GImage m_fish_box_01_02;
        public GImage m_fish_box_01_04;
        public GImage m_fish_box_01_05;
        public GImage m_fish_box_01_10;
        public GImage m_fish_box_01_09;
        public GImage m_fish_box_01_03;
        public Transition m_t0;

        public const string URL = "ui://5oflkrknam37j3v";

        public static UI_fish_box_01 CreateInstance()
        {
            return (UI_fish_box_01)UIPackage.CreateObject("FishBox", "fish_box_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_fish_box_01 = (GImage)GetChild("fish_box_01");
            m_fish_box_01_07 = (GImage)GetChild("fish_box_01_07");
            m_fish_box_01_06 = (GImage)GetChild("fish_box_01_06");
            m_fish_box_01_01 = (GImage)GetChild("fish_box_01_01");
            m_fish_box_01_08 = (GImage)GetChild("fish_box_01_08");
            m_fish_box_01_02 = (GImage)GetChild("fish_box_01_02");
            m_fish_box_01_04 = (GImage)GetChild("fish_box_01_04");
            m_fish_box_01_05 = (GImage)GetChild("fish_box_01_05");
            m_fish_box_01_10 = (GImage)GetChild("fish_box_01_10");
            m_fish_box_01_09 = (GImage)GetChild("fish_box_01_09");
            m_fish_box_01_03 = (GImage)GetChild("fish_box_01_03");
            m_t0 = GetTransition("t0");
        }
    }
}
