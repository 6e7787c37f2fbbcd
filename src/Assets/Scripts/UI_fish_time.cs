/*
 * Extension for the FishBox item "fish_time" with one child, "price", cast to UI_ProgressBar1, the
 * same class UI_con_clock uses for its "clock" child.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.FishBox
{
    public class UI_fish_time : GComponent
    {
        public UI_ProgressBar1 m_price;

        public const string URL = "ui://5oflkrknqqwmj3j";

        public static UI_fish_time CreateInstance()
        {
            return (UI_fish_time)UIPackage.CreateObject("FishBox", "fish_time");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_price = (UI_ProgressBar1)GetChild("price");
        }
    }
}
