/*
 * Extension for the FishBox item "colock" that caches two images. The child names are spelled
 * "colck_01" and "colck_02", unlike the class name, and the lookups must use that spelling.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_colock : GComponent
    {
        public GImage m_colck_02;
        public GImage m_colck_01;

        public const string URL = "ui://5oflkrkn10ocj3h";

        public static UI_colock CreateInstance()
        {
            return (UI_colock)UIPackage.CreateObject("FishBox", "colock");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_colck_02 = (GImage)GetChild("colck_02");
            m_colck_01 = (GImage)GetChild("colck_01");
        }
    }
}
