/*
 * Button for the Box package's Open_11 item. It binds the image Open_02_01 and the text field
 * title_02.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_11:GButton
    {
        public GImage m_Open_02_01;
        public GTextField m_title_02;
        public const string URL = "ui://59avd4bhnl9u4s";

        public static UI_Open_11 CreateInstance()
        {
            return (UI_Open_11)UIPackage.CreateObject("Box", "Open_11");
        }

        /// <summary>
        /// A child whose type does not match its cast makes this method throw InvalidCastException.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_Open_02_01 = (GImage)GetChild("Open_02_01");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
