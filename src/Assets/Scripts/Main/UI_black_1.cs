/*
 * Extension for the Main item "black_1". Despite the similar name it is a separate class from
 * UI_black, and its GGraph child is named "graph_black", not "fill_bj".
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_black_1 : GComponent
    {
        public GGraph m_graph_black;

        public const string URL = "ui://5l7enwowibhu3e";

        public static UI_black_1 CreateInstance()
        {
            return (UI_black_1)UIPackage.CreateObject("Main", "black_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_graph_black = (GGraph)GetChild("graph_black");
        }
    }
}
