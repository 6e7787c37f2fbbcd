/*
 * Container for the Box package's con_getPower item. It holds a GGraph, a nested UI_GetPower and
 * the transition t0.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_con_getPower:GComponent
    {
        public GGraph m_n1;
        public UI_GetPower m_power;
        public Transition m_t0;
        public const string URL = "ui://59avd4bhd9pr5b";

        public static UI_con_getPower CreateInstance()
        {
            return (UI_con_getPower)UIPackage.CreateObject("Box", "con_getPower");
        }

        /// <summary>
        /// The base call creates and constructs the nested power child, so its fields are already
        /// set by the time it is cached here.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n1 = (GGraph)GetChild("n1");
            // This cast throws unless the GetPower URL was registered before creation.
            m_power = (UI_GetPower)GetChild("power");
            m_t0 = GetTransition("t0");
        }
    }
}
