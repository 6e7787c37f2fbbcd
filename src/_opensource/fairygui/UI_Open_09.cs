/*
 * Button for the Box package's Open_09 item. It has the same two children as UI_Open_08 but a
 * separate URL.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_09:GButton
    {
        public GImage m_n3;
        public GTextField m_title_02;
        public const string URL = "ui://59avd4bhpntp4q";

        /// <summary>
        /// The Box package must be loaded and URL registered to UI_Open_09 first, or the cast
        /// fails.
        /// </summary>
        public static UI_Open_09 CreateInstance()
        {
            return (UI_Open_09)UIPackage.CreateObject("Box", "Open_09");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n3 = (GImage)GetChild("n3");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
