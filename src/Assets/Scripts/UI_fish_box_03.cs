/*
 * Extension for the FishBox item "fish_box_03" with the same shape as the other two fish_box
 * classes: controller "c1", eleven images and transition "t0", each fetched by name.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_box_03 : GComponent
    {
        public Controller m_c1;
        public GImage m_fish_box_03;
        public GImage m_fish_box_03_10;
        public GImage m_fish_box_03_06;
        public GImage m_fish_box_03_03;
        public GImage m_fish_box_03_07;
        public GImage m_fish_box_03_01;
        public GImage m_fish_box_03_02;
        public GImage m_fish_box_03_04;
        public GImage m_fish_box_03_05;
        public GImage m_fish_box_03_08;
        public GImage m_fish_box_03_09;
        public Transition m_t0;

        /// <summary>
        /// This URL's registration must be in place before UI_fish_box is built, because that class
        /// casts its "fish_box_03" child to this type.
        /// </summary>
        public const string URL = "ui://5oflkrknfczyj4k";

        public static UI_fish_box_03 CreateInstance()
        {
            return (UI_fish_box_03)UIPackage.CreateObject("FishBox", "fish_box_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            // Reads the image child named "fish_box_03", which is not the component of the same
            // name inside UI_fish_box.
            m_fish_box_03 = (GImage)GetChild("fish_box_03");
            m_fish_box_03_10 = (GImage)GetChild("fish_box_03_10");
            m_fish_box_03_06 = (GImage)GetChild("fish_box_03_06");
            m_fish_box_03_03 = (GImage)GetChild("fish_box_03_03");
            m_fish_box_03_07 = (GImage)GetChild("fish_box_03_07");
            m_fish_box_03_01 = (GImage)GetChild("fish_box_03_01");
            m_fish_box_03_02 = (GImage)GetChild("fish_box_03_02");
            m_fish_box_03_04 = (GImage)GetChild("fish_box_03_04");
            m_fish_box_03_05 = (GImage)GetChild("fish_box_03_05");
            m_fish_box_03_08 = (GImage)GetChild("fish_box_03_08");
            m_fish_box_03_09 = (GImage)GetChild("fish_box_03_09");
            // Null here means this package item defines no transition named "t0".
            m_t0 = GetTransition("t0");
        }
    }
}
