/*
 * Holds the Renzhe item: graph n0, a UI_con_renZheAdv panel and transition t0, all found by name
 * while FairyGUI constructs the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_Renzhe : GComponent
    {
        public GGraph m_n0;
        public UI_con_renZheAdv m_con_renzhe;
        public Transition m_t0;
        public const string URL = "ui://5g8lhliiu4vh4c";

        public static UI_Renzhe CreateInstance()
        {
            return (UI_Renzhe)UIPackage.CreateObject("Shop", "Renzhe");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GGraph)GetChild("n0");
            m_con_renzhe = (UI_con_renZheAdv)GetChild("con_renzhe");
            // Stays null if the item defines no t0 transition.
            m_t0 = GetTransition("t0");
        }
    }
}
