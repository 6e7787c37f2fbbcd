/*
 * Extension for the FishBox item "dian_01" that caches one image, "img"; UI_main_button_03 in the
 * Main namespace declares a field of this type.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_dian_01 : GComponent
    {
        public GImage m_img;

        public const string URL = "ui://5oflkrknpku22u";

        public static UI_dian_01 CreateInstance()
        {
            return (UI_dian_01)UIPackage.CreateObject("FishBox", "dian_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_img = (GImage)GetChild("img");
        }
    }
}
