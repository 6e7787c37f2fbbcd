/*
 * Button extension for the FishBox item "button_04" with one image and one text field;
 * UI_fish_tanchu_1 holds one of these as its child "button_04".
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_button_04 : GButton
    {
        public GImage m_Open_03_02;
        public GTextField m_Open_03_03;

        public const string URL = "ui://5oflkrkn8ir531";

        public static UI_button_04 CreateInstance()
        {
            return (UI_button_04)UIPackage.CreateObject("FishBox", "button_04");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Open_03_02 = (GImage)GetChild("Open_03_02");
            m_Open_03_03 = (GTextField)GetChild("Open_03_03");
        }
    }
}
