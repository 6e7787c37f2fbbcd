/*
 * Registers each of the fifteen Arengzhe component classes with FairyGUI's UIObjectFactory under
 * its item URL. Whenever the package builds one of those items, including through a class's
 * CreateInstance, it then creates an object of the matching class. BindAll has to run before any
 * such item is created, because CreateInstance casts the result to its class and that works only
 * once the mapping is in place.
 */
using FairyGUI;

namespace Talvenor.Arengzhe
{
	public class ArengzheBinder
	{
		/// <summary>
		/// Each URL comes from the class's own URL constant.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_button_close.URL, typeof(UI_button_close));
			UIObjectFactory.SetPackageItemExtension(UI_button_jia.URL, typeof(UI_button_jia));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_big_stars.URL, typeof(UI_renzhe_big_stars));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_black.URL, typeof(UI_renzhe_black));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_button_dian.URL, typeof(UI_renzhe_button_dian));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_button_start.URL, typeof(UI_renzhe_button_start));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_gk_ban.URL, typeof(UI_renzhe_gk_ban));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_gk_dian.URL, typeof(UI_renzhe_gk_dian));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_jiangli.URL, typeof(UI_renzhe_jiangli));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_main.URL, typeof(UI_renzhe_main));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_main_tc.URL, typeof(UI_renzhe_main_tc));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_main_tc_1.URL, typeof(UI_renzhe_main_tc_1));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_over.URL, typeof(UI_renzhe_over));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_stars.URL, typeof(UI_renzhe_stars));
			UIObjectFactory.SetPackageItemExtension(UI_renzhe_up.URL, typeof(UI_renzhe_up));
		}
	}
}
