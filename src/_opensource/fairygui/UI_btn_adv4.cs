/*
 * Button for the Box package's btn_adv4 item. It has a state controller, images n23, n24 and n27
 * to n30, and text fields n25 and n26.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_btn_adv4:GButton
    {
        public Controller m_button;
        public GImage m_n23;
        public GImage m_n24;
        public GTextField m_n25;
        public GTextField m_n26;
        public GImage m_n27;
        public GImage m_n28;
        public GImage m_n29;
        public GImage m_n30;
        public const string URL = "ui://59avd4bhu4vh5d";

        /// <summary>
        /// The cast succeeds only if URL was registered to UI_btn_adv4 before the item is made.
        /// </summary>
        public static UI_btn_adv4 CreateInstance()
        {
            return (UI_btn_adv4)UIPackage.CreateObject("Box", "btn_adv4");
        }

        /// <summary>
        /// base.ConstructFromXML must come first, because it creates the children and sets up
        /// GButton's handling of the button controller.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            // m_button is the controller that GButton switches on press and hover.
            m_button = GetController("button");
            m_n23 = (GImage)GetChild("n23");
            m_n24 = (GImage)GetChild("n24");
            m_n25 = (GTextField)GetChild("n25");
            // n25 and n26 are cast to GTextField, and the other children to GImage. Any mismatch
            // throws, and any missing name leaves a null field.
            m_n26 = (GTextField)GetChild("n26");
            m_n27 = (GImage)GetChild("n27");
            m_n28 = (GImage)GetChild("n28");
            m_n29 = (GImage)GetChild("n29");
            m_n30 = (GImage)GetChild("n30");
        }
    }
}
