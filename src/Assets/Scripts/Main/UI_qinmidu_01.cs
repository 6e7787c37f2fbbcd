/*
 * Extension for the Main item "qinmidu_01" that caches twelve children after construction: ten
 * images and two text fields.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_qinmidu_01 : GComponent
    {
        /// <summary>
        /// The suffixes cover 12 through 23 without gaps but are declared out of numeric order (14
        /// before 12, and 21 to 23 before 19 and 20). The lookups use the same names, so the order
        /// does not matter.
        /// </summary>
        public GImage m_qinmidu_14;
        public GImage m_qinmidu_12;
        public GImage m_qinmidu_13;
        public GImage m_qinmidu_15;
        public GImage m_qinmidu_16;
        public GImage m_qinmidu_17;
        public GImage m_qinmidu_18;
        public GImage m_qinmidu_21;
        public GImage m_qinmidu_22;
        public GImage m_qinmidu_23;
        /// <summary>
        /// The two text fields are qinmidu_19 and qinmidu_20. Casting either of these children to
        /// GImage, or any image to GTextField, would throw InvalidCastException during
        /// construction.
        /// </summary>
        public GTextField m_qinmidu_19;
        public GTextField m_qinmidu_20;

        public const string URL = "ui://5l7enwow12rh34i";

        public static UI_qinmidu_01 CreateInstance()
        {
            return (UI_qinmidu_01)UIPackage.CreateObject("Main", "qinmidu_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_qinmidu_14 = (GImage)GetChild("qinmidu_14");
            m_qinmidu_12 = (GImage)GetChild("qinmidu_12");
            m_qinmidu_13 = (GImage)GetChild("qinmidu_13");
            m_qinmidu_15 = (GImage)GetChild("qinmidu_15");
            m_qinmidu_16 = (GImage)GetChild("qinmidu_16");
            m_qinmidu_17 = (GImage)GetChild("qinmidu_17");
            m_qinmidu_18 = (GImage)GetChild("qinmidu_18");
            m_qinmidu_21 = (GImage)GetChild("qinmidu_21");
            m_qinmidu_22 = (GImage)GetChild("qinmidu_22");
            m_qinmidu_23 = (GImage)GetChild("qinmidu_23");
            m_qinmidu_19 = (GTextField)GetChild("qinmidu_19");
            m_qinmidu_20 = (GTextField)GetChild("qinmidu_20");
        }
    }
}
