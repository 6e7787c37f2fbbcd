/*
 * Button plus with a single image child n0, which ConstructFromXML binds to m_n0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_plus : GButton
    {
        public GImage m_n0;
        public const string URL = "ui://5g8lhliigdnwr";

        public static UI_plus CreateInstance()
        {
            return (UI_plus)UIPackage.CreateObject("Shop", "plus");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
        }
    }
}
