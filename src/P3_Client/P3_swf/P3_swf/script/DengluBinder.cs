/*
 * Registers the custom component classes of the "Denglu" package with FairyGUI's UIObjectFactory,
 * mapping each package-item URL to a class. CreateObject and nested child creation then produce
 * those classes instead of base FairyGUI types. BindAll must run before any of these components is
 * created, because the casts in the bound classes' ConstructFromXML depend on it. Registration
 * builds no objects, so the order of the calls inside BindAll does not matter.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace Talvenor.Denglu
{
	/// <summary>
	/// The class has no state: the constructor does nothing and BindAll is static, so no instance
	/// is needed.
	/// </summary>
	public class DengluBinder
	{
		public DengluBinder()
		{
		}

		/// <summary>
		/// Call this before building any Denglu component, whether through CreateInstance or as a
		/// child of another package item. A component created earlier keeps its base type, and the
		/// typed casts in its parent's ConstructFromXML throw.
		/// </summary>
		public static void BindAll()
		{
			// Some entries give the URL as a literal and others use the class's URL constant. Both
			// serve only as the key under which the factory looks up the class, so a literal must
			// match the item's URL exactly or the registration is never used.
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magegkhc", typeof(UI_Open_07));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magfv4b29", typeof(UI_Open_09));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_item.URL, typeof(UI_Huodong_main_item));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magk1jd25", typeof(UI_Open_08));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magm58w2t", typeof(UI_huodong_button_vip));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magm58w2u", typeof(UI_Huodong_main_vip));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magm58w2v", typeof(UI_Open_12));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magm58w2w", typeof(UI_Huodong_main_vipban));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magm58w2x", typeof(UI_Open_13));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_qd.URL, typeof(UI_Huodong_main_qd));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_JL.URL, typeof(UI_Huodong_main_JL));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_lbtj.URL, typeof(UI_Huodong_main_lbtj));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magnl9u1v", typeof(UI_Huodong_main_tj));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_dhm.URL, typeof(UI_Huodong_main_dhm));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_rw.URL, typeof(UI_Huodong_main_rw));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_rwban.URL, typeof(UI_Huodong_main_rwban));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main.URL, typeof(UI_Huodong_main));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magnl9u21", typeof(UI_Huodong_main_tanchu_1));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magnl9u23", typeof(UI_close));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_tanchu.URL, typeof(UI_Huodong_main_tanchu));
			// The factory creates each registered type through its parameterless constructor, and
			// the type must derive from GComponent. UI_Denglu_main, UI_Denglu_button and
			// UI_Denglu_button1 meet both requirements.
			UIObjectFactory.SetPackageItemExtension(UI_Denglu_main.URL, typeof(UI_Denglu_main));
			UIObjectFactory.SetPackageItemExtension(UI_Denglu_button.URL, typeof(UI_Denglu_button));
			UIObjectFactory.SetPackageItemExtension(UI_Denglu_button1.URL, typeof(UI_Denglu_button1));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1g", typeof(UI_huodong_button_cz));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1h", typeof(UI_huodong_button_seven));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1i", typeof(UI_huodong_button_seven2));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1j", typeof(UI_huodong_button_qdjl));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1k", typeof(UI_huodong_button_lbtj));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1l", typeof(UI_huodong_button_dhm));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1m", typeof(UI_huodong_button_lbrw));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_sc.URL, typeof(UI_Huodong_main_sc));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1o", typeof(UI_huodong_button_gonggao));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_qr.URL, typeof(UI_Huodong_main_qr));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magpntp1q", typeof(UI_huodong_button_anjila));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_fl.URL, typeof(UI_Huodong_main_fl));
			UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_1.URL, typeof(UI_Huodong_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magr1dl1b", typeof(UI_huodong_button_yxgg));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magr1dl1d", typeof(UI_huodong_button_rchd));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magt29h2h", typeof(UI_Open_05));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magte1a26", typeof(UI_Open_11));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magte1a27", typeof(UI_Open_10));
			UIObjectFactory.SetPackageItemExtension("ui://jx2h9magte1a28", typeof(UI_Open_06));
		}
	}
}
