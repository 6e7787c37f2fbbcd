/*
 * Container for the Box package's con_getClip item. It wraps a GGraph, a nested UI_GetClip and the
 * transition t0.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_con_getClip:GComponent
    {
        public GGraph m_n0;
        public UI_GetClip m_GetClip;
        public Transition m_t0;
        public const string URL = "ui://59avd4bhd9pr5c";

        public static UI_con_getClip CreateInstance()
        {
            return (UI_con_getClip)UIPackage.CreateObject("Box", "con_getClip");
        }

        /// <summary>
        /// GetClip is already constructed when it is looked up here, so m_GetClip's own button
        /// fields are ready to use.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n0 = (GGraph)GetChild("n0");
            // This cast requires GetClip's URL to be registered before this container is created.
            m_GetClip = (UI_GetClip)GetChild("GetClip");
            m_t0 = GetTransition("t0");
        }
    }
}
