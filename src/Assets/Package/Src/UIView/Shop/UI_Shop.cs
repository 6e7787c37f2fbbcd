/*
 * Main Shop panel. ConstructFromXML binds a background image, the list Shop_02, the
 * UI_Chest_Title_01 header, a text field, and the OpenPanel and ClosePanel transitions. Through
 * the header, callers also reach the currency block and the close button.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Shop : GComponent
    {
        public GImage m_Shop_01;
        public GList m_Shop_02;
        public UI_Chest_Title_01 m_Shop_03;
        public GTextField m_Shop_04;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliigdnwg";

        public static UI_Shop CreateInstance()
        {
            return (UI_Shop)UIPackage.CreateObject("Shop", "Shop");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Shop_01 = (GImage)GetChild("Shop_01");
            m_Shop_02 = (GList)GetChild("Shop_02");
            m_Shop_03 = (UI_Chest_Title_01)GetChild("Shop_03");
            m_Shop_04 = (GTextField)GetChild("Shop_04");
            // The transitions are only fetched here. Playing them is left to the code that shows
            // or hides the panel.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
