/*
 * Extension for the Main item "level_item" that caches eleven image children by exact name after
 * construction.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_level_item : GComponent
    {
        public GImage m_con_level_n0;
        public GImage m_con_level_n1;
        public GImage m_con_level_n3;
        public GImage m_con_level_n9;
        public GImage m_con_level_n7;
        /// <summary>
        /// "con_level_n1" and "con_level_n1_0" are distinct child names, as are the other suffixed
        /// pairs here. Each field reads only the child whose name matches exactly, so renaming one
        /// child in the package leaves just that field null.
        /// </summary>
        public GImage m_con_level_n1_0;
        public GImage m_con_level_n5;
        public GImage m_con_level_n7_1;
        public GImage m_con_level_n3_2;
        public GImage m_con_level_n6;
        public GImage m_con_level_n5_2;

        public const string URL = "ui://5l7enwowep6s23";

        public static UI_level_item CreateInstance()
        {
            return (UI_level_item)UIPackage.CreateObject("Main", "level_item");
        }

        /// <summary>
        /// Lookups are by name, so the order of declarations and lookups has no effect on which
        /// child lands in which field.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_con_level_n0 = (GImage)GetChild("con_level_n0");
            m_con_level_n1 = (GImage)GetChild("con_level_n1");
            m_con_level_n3 = (GImage)GetChild("con_level_n3");
            m_con_level_n9 = (GImage)GetChild("con_level_n9");
            m_con_level_n7 = (GImage)GetChild("con_level_n7");
            m_con_level_n1_0 = (GImage)GetChild("con_level_n1_0");
            m_con_level_n5 = (GImage)GetChild("con_level_n5");
            m_con_level_n7_1 = (GImage)GetChild("con_level_n7_1");
            m_con_level_n3_2 = (GImage)GetChild("con_level_n3_2");
            m_con_level_n6 = (GImage)GetChild("con_level_n6");
            m_con_level_n5_2 = (GImage)GetChild("con_level_n5_2");
        }
    }
}
