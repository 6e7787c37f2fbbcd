/*
 * The smallest button binding here, storing only image n0. UI_yc_time reaches an instance of it
 * through m_yc_zuanshi_1, which is cast from its yc_zuanshi_1 child.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Cover
{
    public class UI_yc_zuanshi_1 : GButton
    {
        public GImage m_n0;
        public const string URL = "ui://5sq14b0xfyu2e1";

        public UI_yc_zuanshi_1()
        {
        }

        public static UI_yc_zuanshi_1 CreateInstance()
        {
            return (UI_yc_zuanshi_1)UIPackage.CreateObject("Cover", "yc_zuanshi_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
        }
    }
}
