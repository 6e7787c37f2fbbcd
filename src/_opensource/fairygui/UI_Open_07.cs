/*
 * Button for the Box package's Open_07 item. It caches an image and a title text field found by
 * name.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_07:GButton
    {
        public GImage m_Open_01_01;
        public GTextField m_title_01;
        public const string URL = "ui://59avd4bhmi0y4n";

        /// <summary>
        /// The cast to UI_Open_07 throws InvalidCastException unless URL was registered to this
        /// class before creation.
        /// </summary>
        public static UI_Open_07 CreateInstance()
        {
            return (UI_Open_07)UIPackage.CreateObject("Box", "Open_07");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_Open_01_01 = (GImage)GetChild("Open_01_01");
            m_title_01 = (GTextField)GetChild("title_01");
        }
    }
}
