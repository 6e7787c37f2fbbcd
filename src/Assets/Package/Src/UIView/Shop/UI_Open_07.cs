/*
 * Button for Open_07 with one image and a title_01 text field, both looked up by name during
 * construction. UI_shop_ban_03_3 uses it as btn_shop, and CreateInstance builds a standalone copy
 * from the Shop package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Open_07 : GButton
    {
        public GImage m_Open_01_01;
        public GTextField m_title_01;
        public const string URL = "ui://5g8lhliik3bg1l";

        public static UI_Open_07 CreateInstance()
        {
            return (UI_Open_07)UIPackage.CreateObject("Shop", "Open_07");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Open_01_01 = (GImage)GetChild("Open_01_01");
            m_title_01 = (GTextField)GetChild("title_01");
        }
    }
}
