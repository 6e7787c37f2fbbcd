/*
 * Button for the Box package's currency_01 item. It binds four images, two text fields and a
 * nested UI_plus button.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_currency_01:GButton
    {
        public GImage m_n8;
        public GImage m_n7;
        public GImage m_currency_03;
        public GImage m_currency_04;
        public GTextField m_currency_05;
        public GTextField m_currency_06;
        public UI_plus m_n6;
        public const string URL = "ui://59avd4bhgdnw2q";

        /// <summary>
        /// UI_Chest_Title_01 casts a child to this class, so this URL must be registered before
        /// that title is created.
        /// </summary>
        public static UI_currency_01 CreateInstance()
        {
            return (UI_currency_01)UIPackage.CreateObject("Box", "currency_01");
        }

        /// <summary>
        /// The base call must come first. It builds every child, including the nested UI_plus,
        /// whose m_n0 is already set when n6 is fetched.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            // Because each name is looked up on its own, reading n8 before n7 has no effect on the
            // result.
            m_n8 = (GImage)GetChild("n8");
            m_n7 = (GImage)GetChild("n7");
            m_currency_03 = (GImage)GetChild("currency_03");
            m_currency_04 = (GImage)GetChild("currency_04");
            m_currency_05 = (GTextField)GetChild("currency_05");
            m_currency_06 = (GTextField)GetChild("currency_06");
            // Both this item and UI_plus must be registered before creation, or this cast throws.
            m_n6 = (UI_plus)GetChild("n6");
        }
    }
}
