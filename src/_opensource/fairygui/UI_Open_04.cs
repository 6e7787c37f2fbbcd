/*
 * Button for the Box package's Open_04 item. It binds one image and one text field by name.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_04:GButton
    {
        public GImage m_n0;
        public GTextField m_n1;
        public const string URL = "ui://59avd4bhgdnw3g";

        public static UI_Open_04 CreateInstance()
        {
            return (UI_Open_04)UIPackage.CreateObject("Box", "Open_04");
        }

        /// <summary>
        /// Must run after base.ConstructFromXML, which is what creates the children that GetChild
        /// searches.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GTextField)GetChild("n1");
        }
    }
}
