/*
 * Component for the Box package's box_small item. It holds the controller c1 and two GLoaders
 * bound by name.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_box_small:GComponent
    {
        public Controller m_c1;
        public GLoader m_Chest_04;
        public GLoader m_Chest_04_1;
        public const string URL = "ui://59avd4bht7ec3y";

        public static UI_box_small CreateInstance()
        {
            return (UI_box_small)UIPackage.CreateObject("Box", "box_small");
        }

        /// <summary>
        /// Must follow the base call. A missing controller or loader leaves its field null.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_c1 = GetController("c1");
            m_Chest_04 = (GLoader)GetChild("Chest_04");
            m_Chest_04_1 = (GLoader)GetChild("Chest_04_1");
        }
    }
}
