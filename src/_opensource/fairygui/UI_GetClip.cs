/*
 * Component for the Box package's GetClip item. After construction it exposes a UI_btn_vedio and a
 * plain GButton, whose onClick events callers can subscribe to.
 */
using FairyGUI;


namespace Talvenor.Box
{
    public class UI_GetClip:GComponent
    {
        public GImage m_n0;
        public UI_btn_vedio m_btn_vedio;
        public GButton m_btn_close;
        public const string URL = "ui://59avd4bhd9pr5a";

        public static UI_GetClip CreateInstance()
        {
            return (UI_GetClip)UIPackage.CreateObject("Box", "GetClip");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
            m_n0 = (GImage)GetChild("n0");
            // This cast works only if btn_vedio was built as UI_btn_vedio, which needs that item's
            // URL registered before this component is created.
            m_btn_vedio = (UI_btn_vedio)GetChild("btn_vedio");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
