/*
 * Extension for the FishBox item "fish_jiangli" that caches a GLoader "zzq_daoju" and a text
 * field; the loader shows whatever resource its url names.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_jiangli : GComponent
    {
        public GLoader m_zzq_daoju;
        public GTextField m_Aquariu_Eject_01_16;

        public const string URL = "ui://5oflkrkns2ep3b";

        public static UI_fish_jiangli CreateInstance()
        {
            return (UI_fish_jiangli)UIPackage.CreateObject("FishBox", "fish_jiangli");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_zzq_daoju = (GLoader)GetChild("zzq_daoju");
            // The child name is spelled "Aquariu_Eject_01_16" and must match exactly.
            m_Aquariu_Eject_01_16 = (GTextField)GetChild("Aquariu_Eject_01_16");
        }
    }
}
