/*
 * Maps six package item URLs to their UI_ classes through UIObjectFactory, so that FairyGUI builds
 * each of those items as its mapped class.
 */
using FairyGUI;
using UnityEngine;
using Talvenor.CG;

namespace Talvenor.CG
{
    public class CGBinder
    {
        public CGBinder()
        {
        }

        /// <summary>
        /// Must run before any mapped item is created. An item created earlier is built as its
        /// default type, and casting it to its UI_ class throws InvalidCastException.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://8v2b35p210bwbr", typeof(UI_next_button));
            UIObjectFactory.SetPackageItemExtension("ui://8v2b35p2a7gpbs", typeof(UI_logo_1));
            UIObjectFactory.SetPackageItemExtension("ui://8v2b35p2nl9ul", typeof(UI_CG_main_01_1));
            UIObjectFactory.SetPackageItemExtension("ui://8v2b35p2nl9un", typeof(UI_CG_main_01));
            UIObjectFactory.SetPackageItemExtension("ui://8v2b35p2nl9uo", typeof(UI_CG_main_02_1));
            UIObjectFactory.SetPackageItemExtension("ui://8v2b35p2nl9up", typeof(UI_CG_main_02));
        }
    }
}
