/*
 * Typed wrapper for the Main item "Chest_Title_02": CreateInstance builds it through UIPackage,
 * and ConstructFromXML caches its three children, two of which are themselves registered extension
 * classes.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public class UI_Chest_Title_02 : GComponent
    {
        public GImage m_Chest_Title_02_01;
        public UI_Close m_Chest_Title_02_02;
        public UI_currency_02 m_Chest_Title_02_03;

        public const string URL = "ui://5l7enwowgdnw12";

        public static UI_Chest_Title_02 CreateInstance()
        {
            return (UI_Chest_Title_02)UIPackage.CreateObject("Main", "Chest_Title_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Chest_Title_02_01 = (GImage)GetChild("Chest_Title_02_01");
            // Succeeds only if UI_Close was registered before this component was built.
            m_Chest_Title_02_02 = (UI_Close)GetChild("Chest_Title_02_02");
            m_Chest_Title_02_03 = (UI_currency_02)GetChild("Chest_Title_02_03");
        }
    }
}
