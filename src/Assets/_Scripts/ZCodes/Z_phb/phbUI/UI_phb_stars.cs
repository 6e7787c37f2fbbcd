/*
 * Typed binding for the phb_stars component of the Z_phb package, exposing one controller, two
 * images, a graph placeholder and two transitions.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_phb_stars : GComponent
    {
        public Controller m_c1;
        public GImage m_n0;
        public GImage m_n1;
        public GGraph m_eff;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://qsdv89oytq9l1s";

        public static UI_phb_stars CreateInstance()
        {
            return (UI_phb_stars)UIPackage.CreateObject("Z_phb", "phb_stars");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Runs before the lookups so the named children exist; any name the component lacks
            // leaves its field null.
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GImage)GetChild("n1");
            m_eff = (GGraph)GetChild("eff");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
