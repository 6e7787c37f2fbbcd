/*
 * Extension for the FishBox item "dian_02" with the same single "img" child as UI_dian_01 but its
 * own URL, so the two are not interchangeable.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_dian_02 : GComponent
    {
        public GImage m_img;

        public const string URL = "ui://5oflkrknpku22v";

        public static UI_dian_02 CreateInstance()
        {
            return (UI_dian_02)UIPackage.CreateObject("FishBox", "dian_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_img = (GImage)GetChild("img");
        }
    }
}
