/*
 * Extension for the FishBox item "fish_prop" that caches an image and a GLoader; UI_fish_box
 * stores its own "fish_prop" child only as a plain GComponent.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_prop : GComponent
    {
        public GImage m_n0;
        public GLoader m_zzq_bx;

        public const string URL = "ui://5oflkrknjbev38";

        public static UI_fish_prop CreateInstance()
        {
            return (UI_fish_prop)UIPackage.CreateObject("FishBox", "fish_prop");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_zzq_bx = (GLoader)GetChild("zzq_bx");
        }
    }
}
