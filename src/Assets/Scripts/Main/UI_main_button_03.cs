/*
 * Button class registered by MainBinder that declares twenty-one child slots: seventeen images,
 * three text fields and one FishBox component.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Main
{
    public partial class UI_main_button_03 : GButton
    {
        public GImage m_Chest_tiems_button;
        public GImage m_n51;
        public GTextField m_n52;
        public GImage m_n54;
        public GImage m_Chest_tiems_button_02;
        public GImage m_Main_13;
        public GImage m_Main_15;
        /// <summary>
        /// This slot uses the FishBox namespace's UI_dian_01, which BindAll does not register. An
        /// object can sit here as that type only if the class was registered for its own URL before
        /// this button is built.
        /// </summary>
        public Talvenor.FishBox.UI_dian_01 m_dian_01_1;
        public GImage m_Chest_tiems_02_01;
        public GImage m_n53;
        public GTextField m_n5;
        public GImage m_Chest_tiems_button_03;
        public GImage m_Main_21;
        public GImage m_Main_20;
        public GImage m_n57;
        public GImage m_Chest_tiems_02_02;
        public GImage m_n58;
        public GTextField m_n6;
        public GImage m_Main_18;
        public GImage m_n56;
        public GImage m_Main_17;

        public const string URL = "ui://5l7enwowe91y2k";
    }
}
