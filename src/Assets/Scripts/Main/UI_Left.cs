/*
 * Button extension for the Main item "Left" that stores the image child named "Left"; UI_People
 * holds two of these.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public class UI_Left : GButton
    {
        public GImage m_Left;

        public const string URL = "ui://5l7enwowgdnw1b";

        public static UI_Left CreateInstance()
        {
            return (UI_Left)UIPackage.CreateObject("Main", "Left");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Left = (GImage)GetChild("Left");
        }
    }
}
