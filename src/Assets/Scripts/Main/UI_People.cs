/*
 * Extension for the Main item "People", a composite built mostly from other Main extension
 * classes: left and right buttons, four UI_People_Choice_01 buttons, three UI_People_parts panels
 * and a title strip made of UI_Close and UI_currency_02. CreateInstance builds it, and
 * ConstructFromXML caches fifteen children by name. The class of every child that is not a GImage
 * must be registered, or its cast throws during construction.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_People : GComponent
    {
        /// <summary>
        /// The field names echo those of UI_Chest_Title_02, but only the name string in each
        /// GetChild call decides what gets stored. Here "Chest_Title_02_03" is an image, while in
        /// UI_Chest_Title_02 the _03 suffix holds a UI_currency_02.
        /// </summary>
        public GImage m_Chest_Title_02_03;
        public UI_Close m_Chest_Title_02_04;
        public UI_currency_02 m_Chest_Title_02_05;
        public UI_Left m_Left_05;
        public UI_Right m_Right_05;
        public UI_People_Choice_02 m_People_parts_02_01;
        public UI_Left m_Left_02;
        public UI_People_Choice_01 m_People_Choice_01_02;
        public UI_People_Choice_01 m_People_Choice_01_03;
        public UI_People_Choice_01 m_People_Choice_01_04;
        public UI_People_parts m_People_parts_02;
        public UI_Right m_Right_02;
        public UI_People_parts m_People_parts_04;
        public UI_People_parts m_People_parts_01;
        public UI_People_Choice_01 m_People_Choice_01_01;

        public const string URL = "ui://5l7enwowgdnw11";

        public static UI_People CreateInstance()
        {
            return (UI_People)UIPackage.CreateObject("Main", "People");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Chest_Title_02_03 = (GImage)GetChild("Chest_Title_02_03");
            m_Chest_Title_02_04 = (UI_Close)GetChild("Chest_Title_02_04");
            m_Chest_Title_02_05 = (UI_currency_02)GetChild("Chest_Title_02_05");
            m_Left_05 = (UI_Left)GetChild("Left_05");
            m_Right_05 = (UI_Right)GetChild("Right_05");
            m_People_parts_02_01 = (UI_People_Choice_02)GetChild("People_parts_02_01");
            m_Left_02 = (UI_Left)GetChild("Left_02");
            m_People_Choice_01_02 = (UI_People_Choice_01)GetChild("People_Choice_01_02");
            m_People_Choice_01_03 = (UI_People_Choice_01)GetChild("People_Choice_01_03");
            m_People_Choice_01_04 = (UI_People_Choice_01)GetChild("People_Choice_01_04");
            m_People_parts_02 = (UI_People_parts)GetChild("People_parts_02");
            m_Right_02 = (UI_Right)GetChild("Right_02");
            m_People_parts_04 = (UI_People_parts)GetChild("People_parts_04");
            m_People_parts_01 = (UI_People_parts)GetChild("People_parts_01");
            m_People_Choice_01_01 = (UI_People_Choice_01)GetChild("People_Choice_01_01");
        }
    }
}
