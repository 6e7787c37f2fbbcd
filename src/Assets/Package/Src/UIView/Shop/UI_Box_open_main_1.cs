/*
 * Binds the Shop package's Box_open_main_1 item to typed fields. CreateInstance asks UIPackage for
 * the item, and during construction FairyGUI calls ConstructFromXML, which looks up two images,
 * two buttons, two text fields and two transitions by name. Read the fields only after
 * construction has finished.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Box_open_main_1 : GComponent
    {
        public GImage m_Aquariu_Eject_02_02;
        public GImage m_Aquariu_Eject_02_03;
        public GButton m_Aquariu_Eject_02_04;
        public GTextField m_Aquariu_Eject_02_05;
        public GTextField m_Aquariu_Eject_02_06;
        public GButton m_btn_sure;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliimbav44";

        public static UI_Box_open_main_1 CreateInstance()
        {
            // The cast works only if this class is registered as the item's extension; otherwise
            // CreateObject returns a plain GComponent and the cast throws InvalidCastException.
            return (UI_Box_open_main_1)UIPackage.CreateObject("Shop", "Box_open_main_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GetChild returns null for an unknown name, which leaves the field null. A child of
            // another type makes the cast throw instead.
            m_Aquariu_Eject_02_02 = (GImage)GetChild("Aquariu_Eject_02_02");
            m_Aquariu_Eject_02_03 = (GImage)GetChild("Aquariu_Eject_02_03");
            m_Aquariu_Eject_02_04 = (GButton)GetChild("Aquariu_Eject_02_04");
            m_Aquariu_Eject_02_05 = (GTextField)GetChild("Aquariu_Eject_02_05");
            m_Aquariu_Eject_02_06 = (GTextField)GetChild("Aquariu_Eject_02_06");
            m_btn_sure = (GButton)GetChild("btn_sure");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
