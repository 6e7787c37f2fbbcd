/*
 * Button with a single image child, Close, exposed through m_Close once ConstructFromXML has run.
 * Several shop panels reuse it as their close control.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Close : GButton
    {
        public GImage m_Close;
        public const string URL = "ui://5g8lhliigdnwt";

        public static UI_Close CreateInstance()
        {
            return (UI_Close)UIPackage.CreateObject("Shop", "Close");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Close = (GImage)GetChild("Close");
        }
    }
}
