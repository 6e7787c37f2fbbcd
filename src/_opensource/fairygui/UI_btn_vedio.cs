/*
 * Button for the Box package's btn_vedio item. It binds its state controller and two images.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_btn_vedio:GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GImage m_n1;
        public const string URL = "ui://59avd4bhd9pr58";

        /// <summary>
        /// UI_GetClip and UI_GetPower cast a child to this class, so this URL must be registered
        /// before either of them is created.
        /// </summary>
        public static UI_btn_vedio CreateInstance()
        {
            return (UI_btn_vedio)UIPackage.CreateObject("Box", "btn_vedio");
        }

        /// <summary>
        /// Must run after the base call. m_button is the controller that GButton switches on press
        /// and hover.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_button = GetController("button");
            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GImage)GetChild("n1");
        }
    }
}
