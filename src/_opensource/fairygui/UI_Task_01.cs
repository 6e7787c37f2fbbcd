/*
 * Composite for the Box package's Task_01 item. After construction it caches the controller c1,
 * images, text fields, a GLoader, two nested custom buttons and the transition t0. Both nested
 * buttons are built during the base call, so their own fields are already filled by the time they
 * are cached here.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Task_01:GComponent
    {
        public Controller m_c1;
        public GImage m_Task_01_01;
        public GImage m_light;
        public GTextField m_Task_01_02;
        public GLoader m_Task_01_03;
        public GImage m_Task_01_05;
        public GTextField m_Task_01_06;
        public UI_Open_02 m_btn_open;
        public UI_btn_adv2 m_Task_01_04;
        public Transition m_t0;
        public const string URL = "ui://59avd4bhgdnw33";

        public static UI_Task_01 CreateInstance()
        {
            return (UI_Task_01)UIPackage.CreateObject("Box", "Task_01");
        }

        /// <summary>
        /// Every lookup must come after base.ConstructFromXML, which creates and constructs all the
        /// children first.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_c1 = GetController("c1");
            m_Task_01_01 = (GImage)GetChild("Task_01_01");
            m_light = (GImage)GetChild("light");
            m_Task_01_02 = (GTextField)GetChild("Task_01_02");
            m_Task_01_03 = (GLoader)GetChild("Task_01_03");
            m_Task_01_05 = (GImage)GetChild("Task_01_05");
            m_Task_01_06 = (GTextField)GetChild("Task_01_06");
            // btn_open must have been built as UI_Open_02, and Task_01_04 as UI_btn_adv2. That
            // requires both URLs to be registered before Task_01 is created, or these casts throw.
            m_btn_open = (UI_Open_02)GetChild("btn_open");
            m_Task_01_04 = (UI_btn_adv2)GetChild("Task_01_04");
            // The field is null if the package has no transition named t0. Fetching the transition
            // does not play it.
            m_t0 = GetTransition("t0");
        }
    }
}
