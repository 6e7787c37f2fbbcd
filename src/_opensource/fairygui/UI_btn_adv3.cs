/*
 * Button for the Box package's btn_adv3 item. Its child layout matches UI_btn_adv2: the state
 * controller, images n0 to n5, and text fields n6 and n7.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_btn_adv3:GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n3;
        public GImage m_n4;
        public GImage m_n5;
        public GTextField m_n6;
        public GTextField m_n7;
        /// <summary>
        /// UI_Task_02 casts its btn_adv child to this class, so this URL must be registered before
        /// Task_02 is created.
        /// </summary>
        public const string URL = "ui://59avd4bhd9pr55";

        public static UI_btn_adv3 CreateInstance()
        {
            return (UI_btn_adv3)UIPackage.CreateObject("Box", "btn_adv3");
        }

        /// <summary>
        /// Must follow the base call, which builds the children that GetChild searches.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            // GButton drives this controller through its press and hover pages.
            m_button = GetController("button");
            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n3 = (GImage)GetChild("n3");
            m_n4 = (GImage)GetChild("n4");
            m_n5 = (GImage)GetChild("n5");
            m_n6 = (GTextField)GetChild("n6");
            // n6 and n7 must be text fields, or these casts throw InvalidCastException.
            m_n7 = (GTextField)GetChild("n7");
        }
    }
}
