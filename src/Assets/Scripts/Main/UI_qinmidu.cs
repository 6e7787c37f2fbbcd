/*
 * Extension for the Main item "qinmidu" that caches a GLoader "per_touxiang" and a text field
 * "per_name". The loader shows whatever resource its url property names.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_qinmidu : GComponent
    {
        public GLoader m_per_touxiang;
        public GTextField m_per_name;

        public const string URL = "ui://5l7enwow12rh34j";

        public static UI_qinmidu CreateInstance()
        {
            return (UI_qinmidu)UIPackage.CreateObject("Main", "qinmidu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_per_touxiang = (GLoader)GetChild("per_touxiang");
            m_per_name = (GTextField)GetChild("per_name");
        }
    }
}
