/*
 * Header item of the Shop package with an image, a UI_currency_01 block and a UI_Close button.
 * ConstructFromXML fills these typed fields by child name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Chest_Title_01 : GComponent
    {
        public GImage m_Chest_Title_01_01;
        public UI_currency_01 m_Chest_Title_01_02;
        public UI_Close m_Chest_Title_01_03;
        public const string URL = "ui://5g8lhliigdnwl";

        public static UI_Chest_Title_01 CreateInstance()
        {
            return (UI_Chest_Title_01)UIPackage.CreateObject("Shop", "Chest_Title_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Chest_Title_01_01 = (GImage)GetChild("Chest_Title_01_01");
            // These casts to the generated subclasses throw unless the children are created as
            // UI_currency_01 and UI_Close.
            m_Chest_Title_01_02 = (UI_currency_01)GetChild("Chest_Title_01_02");
            m_Chest_Title_01_03 = (UI_Close)GetChild("Chest_Title_01_03");
        }
    }
}
