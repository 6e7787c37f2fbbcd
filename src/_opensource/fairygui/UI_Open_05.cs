/*
 * Button for the Box package's Open_05 item. It binds a state controller, two images, a title
 * field and the transition t0.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_05:GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_title_01;
        public Transition m_t0;
        public const string URL = "ui://59avd4bhpc9i4l";

        public static UI_Open_05 CreateInstance()
        {
            return (UI_Open_05)UIPackage.CreateObject("Box", "Open_05");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            // GButton itself switches the controller named button between its press and hover
            // pages, so m_button refers to that same state controller.
            m_button = GetController("button");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_title_01 = (GTextField)GetChild("title_01");
            // This only fetches the transition named t0. Nothing here plays it, and the field is
            // null if t0 does not exist.
            m_t0 = GetTransition("t0");
        }
    }
}
