/*
 * Button for the Box package's Open_01 item. It holds an image and a title text field that callers
 * can restyle or relabel after creation.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_01:GButton
    {
        public GImage m_Open_01_01;
        public GTextField m_title_01;
        public const string URL = "ui://59avd4bhgdnw31";

        public static UI_Open_01 CreateInstance()
        {
            return (UI_Open_01)UIPackage.CreateObject("Box", "Open_01");
        }

        /// <summary>
        /// GetChild matches these exact names. If a name is changed in the package, the field stays
        /// null without any error.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_Open_01_01 = (GImage)GetChild("Open_01_01");
            m_title_01 = (GTextField)GetChild("title_01");
        }
    }
}
