/*
 * Button for the Box package's Open_03 item. It binds an image, two text fields and a GLoader.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_Open_03:GButton
    {
        public GImage m_Open_03_01;
        public GTextField m_Open_03_03;
        public GTextField m_moneyCount;
        /// <summary>
        /// As a GLoader, m_zzq_cion can have its picture swapped at runtime by setting its url.
        /// </summary>
        public GLoader m_zzq_cion;
        public const string URL = "ui://59avd4bhgdnw3e";

        public static UI_Open_03 CreateInstance()
        {
            return (UI_Open_03)UIPackage.CreateObject("Box", "Open_03");
        }

        /// <summary>
        /// Each lookup is independent, so the order of these assignments does not matter. A missing
        /// child yields null, and a child of the wrong type throws.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_Open_03_01 = (GImage)GetChild("Open_03_01");
            m_Open_03_03 = (GTextField)GetChild("Open_03_03");
            m_moneyCount = (GTextField)GetChild("moneyCount");
            m_zzq_cion = (GLoader)GetChild("zzq_cion");
        }
    }
}
