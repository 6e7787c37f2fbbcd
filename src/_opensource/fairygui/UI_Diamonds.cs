/*
 * Button for the Box package's Diamonds item. It binds two images and one text field by child name
 * once the button is constructed.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Diamonds:GButton
    {
        public GImage m_Diamonds_01;
        public GImage m_Diamonds_02;
        public GTextField m_Diamonds_03;
        public const string URL = "ui://59avd4bhgdnw3d";

        public static UI_Diamonds CreateInstance()
        {
            return (UI_Diamonds)UIPackage.CreateObject("Box", "Diamonds");
        }

        /// <summary>
        /// If a child's real type differs from its cast, for example Diamonds_03 not being a text
        /// field, this method throws InvalidCastException.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_Diamonds_01 = (GImage)GetChild("Diamonds_01");
            m_Diamonds_02 = (GImage)GetChild("Diamonds_02");
            m_Diamonds_03 = (GTextField)GetChild("Diamonds_03");
        }
    }
}
