/*
 * Button extension for the FishBox item "button_03" that caches two images and two text fields
 * once FairyGUI has built the button's children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_button_03 : GButton
    {
        public GImage m_Open_03_01;
        public GImage m_Open_03_04;
        public GTextField m_Open_03_07;
        public GTextField m_Open_03_08;

        public const string URL = "ui://5oflkrkn8ir533";

        /// <summary>
        /// Needs the FishBox package to have been added and this class registered for its URL; a
        /// plain GButton result makes the cast throw.
        /// </summary>
        public static UI_button_03 CreateInstance()
        {
            return (UI_button_03)UIPackage.CreateObject("FishBox", "button_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Open_03_01 = (GImage)GetChild("Open_03_01");
            m_Open_03_04 = (GImage)GetChild("Open_03_04");
            m_Open_03_07 = (GTextField)GetChild("Open_03_07");
            m_Open_03_08 = (GTextField)GetChild("Open_03_08");
        }
    }
}
