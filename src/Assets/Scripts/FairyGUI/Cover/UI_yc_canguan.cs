/*
 * Binds a Cover package button that holds two controllers, three images, a text field and a
 * UI_tanhao child. ConstructFromXML fills the fields only after the base call has built the
 * children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_canguan : GButton
    {
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_n3;
        public GImage m_n4;
        public GImage m_Chest_icon_03;
        public GTextField m_Chest_icon_04;
        public UI_tanhao m_n8;
        public const string URL = "ui://5sq14b0xxuwidi";

        public UI_yc_canguan()
        {
        }

        public static UI_yc_canguan CreateInstance()
        {
            return (UI_yc_canguan)UIPackage.CreateObject("Cover", "yc_canguan");
        }

        public override void ConstructFromXML(XML xml)
        {
            // This call must come first, because it creates the children and controllers that the
            // lookups below search. Each cast must match the child's real type, or it throws.
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            m_n3 = (GImage)GetChild("n3");
            m_n4 = (GImage)GetChild("n4");
            m_Chest_icon_03 = (GImage)GetChild("Chest_icon_03");
            m_Chest_icon_04 = (GTextField)GetChild("Chest_icon_04");
            // n8 is cast to UI_tanhao, so that child must be built as that class.
            m_n8 = (UI_tanhao)GetChild("n8");
        }
    }
}
