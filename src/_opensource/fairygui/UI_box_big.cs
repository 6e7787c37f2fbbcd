/*
 * Component for the Box package's box_big item. It caches the controller c1, two GLoaders, two
 * images, a GGraph and the transition t0 for callers to drive.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_box_big:GComponent
    {
        public Controller m_c1;
        public GLoader m_Chest_05;
        public GLoader m_Chest_05_1;
        public GImage m_n3;
        public GImage m_n2;
        public GGraph m_graph_eff;
        public Transition m_t0;
        public const string URL = "ui://59avd4bht7ec3x";

        public static UI_box_big CreateInstance()
        {
            return (UI_box_big)UIPackage.CreateObject("Box", "box_big");
        }

        /// <summary>
        /// Lookups depend on the children that base.ConstructFromXML creates, so they must follow
        /// it. Any name that is absent gives a null field.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_c1 = GetController("c1");
            m_Chest_05 = (GLoader)GetChild("Chest_05");
            m_Chest_05_1 = (GLoader)GetChild("Chest_05_1");
            m_n3 = (GImage)GetChild("n3");
            m_n2 = (GImage)GetChild("n2");
            // m_graph_eff is typed as GGraph, so the cast throws if that child becomes some other
            // kind of object.
            m_graph_eff = (GGraph)GetChild("graph_eff");
            m_t0 = GetTransition("t0");
        }
    }
}
