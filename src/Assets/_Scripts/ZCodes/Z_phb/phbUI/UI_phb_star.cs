/*
 * Typed binding for the phb_star component of the Z_phb package: CreateInstance builds it, and
 * ConstructFromXML fills three image fields and one transition by name after the base class builds
 * the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_phb_star : GComponent
    {
        public GImage m_n0;
        public GImage m_n1;
        public GImage m_n2;
        public Transition m_t0;
        public const string URL = "ui://qsdv89oygo132p";

        public static UI_phb_star CreateInstance()
        {
            return (UI_phb_star)UIPackage.CreateObject("Z_phb", "phb_star");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_t0 = GetTransition("t0");
        }
    }
}
