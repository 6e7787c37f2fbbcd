/*
 * Extension for the FishBox item "fish_tanchu_1" that caches three images, a text field, a GList,
 * a UI_button_04 and three transitions. UI_fish_tanchu holds one of these as a child.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_tanchu_1 : GComponent
    {
        public GImage m_n7;
        public GImage m_Main_01;
        public GImage m_Main_25;
        public GTextField m_Aquariu_Eject_02_06;
        public GList m_list_jiangli;
        public UI_button_04 m_button_04;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public Transition m_t2;

        public const string URL = "ui://5oflkrkns2ep3c";

        public static UI_fish_tanchu_1 CreateInstance()
        {
            return (UI_fish_tanchu_1)UIPackage.CreateObject("FishBox", "fish_tanchu_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n7 = (GImage)GetChild("n7");
            m_Main_01 = (GImage)GetChild("Main_01");
            m_Main_25 = (GImage)GetChild("Main_25");
            m_Aquariu_Eject_02_06 = (GTextField)GetChild("Aquariu_Eject_02_06");
            m_list_jiangli = (GList)GetChild("list_jiangli");
            // Needs UI_button_04 registered before this component is built, or this cast throws
            // during construction.
            m_button_04 = (UI_button_04)GetChild("button_04");
            // Same names as the parent UI_fish_tanchu's transitions, but these are separate
            // objects fetched from this component.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
            m_t2 = GetTransition("t2");
        }
    }
}
