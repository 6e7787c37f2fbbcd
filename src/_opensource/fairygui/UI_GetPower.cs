/*
 * Uses the same layout as UI_GetClip, but for the GetPower item: one image, a UI_btn_vedio and a
 * GButton, all bound by name during construction.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_GetPower:GComponent
    {
        public GImage m_n0;
        public UI_btn_vedio m_btn_vedio;
        public GButton m_btn_close;
        public const string URL = "ui://59avd4bhd9pr57";

        public static UI_GetPower CreateInstance()
        {
            return (UI_GetPower)UIPackage.CreateObject("Box", "GetPower");
        }

        /// <summary>
        /// Keep the base call first. Before it runs the component has no children, so every
        /// GetChild would return null.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n0 = (GImage)GetChild("n0");
            m_btn_vedio = (UI_btn_vedio)GetChild("btn_vedio");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
