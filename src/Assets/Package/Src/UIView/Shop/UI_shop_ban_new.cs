/*
 * Shell shop_ban_new with a component black, the UI_shop_ban_new_1 panel, and its own OpenPanel
 * and ClosePanel transitions.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    public class UI_shop_ban_new : GComponent
    {
        public GComponent m_black;
        public UI_shop_ban_new_1 m_shop_ban_new_1;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://5g8lhliilrj037";

        public static UI_shop_ban_new CreateInstance()
        {
            return (UI_shop_ban_new)UIPackage.CreateObject("Shop", "shop_ban_new");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_black = (GComponent)GetChild("black");
            m_shop_ban_new_1 = (UI_shop_ban_new_1)GetChild("shop_ban_new_1");
            // These transitions belong to the shell; the inner panel holds separate transitions
            // with the same names.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
