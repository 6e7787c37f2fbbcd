/*
 * Button for the Box package's plus item. It binds a single image child.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_plus:GButton
    {
        public GImage m_n0;
        public const string URL = "ui://59avd4bhgdnw2u";

        public static UI_plus CreateInstance()
        {
            return (UI_plus)UIPackage.CreateObject("Box", "plus");
        }

        /// <summary>
        /// If the package has no child named n0, m_n0 is left null.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n0 = (GImage)GetChild("n0");
        }
    }
}
