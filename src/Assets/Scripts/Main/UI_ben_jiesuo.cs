/*
 * Extension for the Main item "ben_jiesuo" that caches five children after construction: a
 * UI_black component, two images, a text field and a GList.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_ben_jiesuo : GComponent
    {
        public UI_black m_black;
        public GImage m_n55;
        public GTextField m_Main_entry_name_06;
        public GImage m_n5;
        public GList m_list_pintu;

        public const string URL = "ui://5l7enwoweo4g34w";

        public static UI_ben_jiesuo CreateInstance()
        {
            return (UI_ben_jiesuo)UIPackage.CreateObject("Main", "ben_jiesuo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // UI_black must be registered before this component is built, because this cast runs
            // during construction.
            m_black = (UI_black)GetChild("black");
            m_n55 = (GImage)GetChild("n55");
            m_Main_entry_name_06 = (GTextField)GetChild("Main_entry_name_06");
            m_n5 = (GImage)GetChild("n5");
            m_list_pintu = (GList)GetChild("list_pintu");
        }
    }
}
