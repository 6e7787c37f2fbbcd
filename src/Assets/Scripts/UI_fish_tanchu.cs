/*
 * Extension for the FishBox item "fish_tanchu" that caches a plain GComponent "black", a
 * UI_fish_tanchu_1 child and two transitions, "OpenPanel" and "ClosePanel".
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_tanchu : GComponent
    {
        public GComponent m_black;
        public UI_fish_tanchu_1 m_fish_tanchu_1;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;

        public const string URL = "ui://5oflkrkns2ep39";

        public static UI_fish_tanchu CreateInstance()
        {
            return (UI_fish_tanchu)UIPackage.CreateObject("FishBox", "fish_tanchu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_black = (GComponent)GetChild("black");
            m_fish_tanchu_1 = (UI_fish_tanchu_1)GetChild("fish_tanchu_1");
            // These transitions belong to this component. The child UI_fish_tanchu_1 has its own
            // transitions with the same names, fetched separately.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
