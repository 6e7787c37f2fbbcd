/*
 * Composite for the Box package's Task_02 item. It binds the controller c1, an image, a GLoader, a
 * UI_Diamonds button, a text field and a UI_btn_adv3 button.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Task_02:GComponent
    {
        public Controller m_c1;
        public GImage m_Task_02_01;
        public GLoader m_Task_02_02;
        public UI_Diamonds m_Task_02_03;
        public GTextField m_Task_02_04;
        public UI_btn_adv3 m_btn_adv;
        public const string URL = "ui://59avd4bhgdnw3a";

        public static UI_Task_02 CreateInstance()
        {
            return (UI_Task_02)UIPackage.CreateObject("Box", "Task_02");
        }

        /// <summary>
        /// The base call must run first, because it creates the children. The nested UI_Diamonds
        /// and UI_btn_adv3 children already have their own fields set when they are looked up here.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_c1 = GetController("c1");
            m_Task_02_01 = (GImage)GetChild("Task_02_01");
            m_Task_02_02 = (GLoader)GetChild("Task_02_02");
            // Casting to UI_Diamonds works only if that item's URL was registered before this
            // component was created.
            m_Task_02_03 = (UI_Diamonds)GetChild("Task_02_03");
            m_Task_02_04 = (GTextField)GetChild("Task_02_04");
            m_btn_adv = (UI_btn_adv3)GetChild("btn_adv");
        }
    }
}
