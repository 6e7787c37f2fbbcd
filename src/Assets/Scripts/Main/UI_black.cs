/*
 * Extension for the Main item "black" with one GGraph child, "fill_bj"; UI_ben_jiesuo holds an
 * instance of it as a child.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_black : GComponent
    {
        public GGraph m_fill_bj;

        public const string URL = "ui://5l7enwow9k092d";

        public static UI_black CreateInstance()
        {
            return (UI_black)UIPackage.CreateObject("Main", "black");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_fill_bj = (GGraph)GetChild("fill_bj");
        }
    }
}
