/*
 * Extension for the FishBox item "per_fish" that caches a single GGraph child, "graph_fish", after
 * FairyGUI has built it.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_per_fish : GComponent
    {
        public GGraph m_graph_fish;

        public const string URL = "ui://5oflkrknj4xb35";

        public static UI_per_fish CreateInstance()
        {
            return (UI_per_fish)UIPackage.CreateObject("FishBox", "per_fish");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_graph_fish = (GGraph)GetChild("graph_fish");
        }
    }
}
