/*
 * Button for the Box package's Open_10 item. It has the same two children as UI_Open_08.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_10:GButton
    {
        public GImage m_n3;
        public GTextField m_title_02;
        public const string URL = "ui://59avd4bhnl9u4r";

        public static UI_Open_10 CreateInstance()
        {
            return (UI_Open_10)UIPackage.CreateObject("Box", "Open_10");
        }

        /// <summary>
        /// Runs once after the base class has built the children. Each field then holds that child
        /// or null.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n3 = (GImage)GetChild("n3");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
