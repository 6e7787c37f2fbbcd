/*
 * Button for the Box package's Open_02 item. It exposes the controller c1 along with two images
 * and a title text field.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_02:GButton
    {
        public Controller m_c1;
        public GImage m_n3;
        public GImage m_Open_02_01;
        public GTextField m_title_02;
        public const string URL = "ui://59avd4bhgdnw36";

        public static UI_Open_02 CreateInstance()
        {
            return (UI_Open_02)UIPackage.CreateObject("Box", "Open_02");
        }

        /// <summary>
        /// GetController returns null when no controller is named c1, and m_c1 is then left null.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            // Code that later sets m_c1.selectedIndex must use an index that the package actually
            // defines for c1.
            m_c1 = GetController("c1");
            m_n3 = (GImage)GetChild("n3");
            m_Open_02_01 = (GImage)GetChild("Open_02_01");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
