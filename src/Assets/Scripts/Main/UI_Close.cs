/*
 * Button extension for the Main item "Close" that stores its single image child "Close" once
 * FairyGUI has built it.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public class UI_Close : GButton
    {
        public GImage m_Close;

        public const string URL = "ui://5l7enwowgdnw14";

        public static UI_Close CreateInstance()
        {
            return (UI_Close)UIPackage.CreateObject("Main", "Close");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Close = (GImage)GetChild("Close");
        }
    }
}
