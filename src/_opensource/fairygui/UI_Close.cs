/*
 * Button class for the Box package's Close item. It keeps its single inner image in m_Close.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Close:GButton
    {
        public GImage m_Close;
        public const string URL = "ui://59avd4bhgdnw2w";

        /// <summary>
        /// The cast throws unless URL is mapped to UI_Close before the item is created.
        /// </summary>
        public static UI_Close CreateInstance()
        {
            return (UI_Close)UIPackage.CreateObject("Box", "Close");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_Close = (GImage)GetChild("Close");
        }
    }
}
