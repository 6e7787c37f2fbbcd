/*
 * Component extension for the Main item "Level_maxItem" that caches its one image child, "img",
 * after FairyGUI builds the children; a missing child leaves the field null.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public class UI_Level_maxItem : GComponent
    {
        public GImage m_img;

        public const string URL = "ui://5l7enwowep6s24";

        public static UI_Level_maxItem CreateInstance()
        {
            return (UI_Level_maxItem)UIPackage.CreateObject("Main", "Level_maxItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_img = (GImage)GetChild("img");
        }
    }
}
