/*
 * Tells the UI factory which class to build for each of five Z_VS items. BindAll must run before
 * any of those items is created, or the CreateInstance casts fail.
 */
using FairyGUI;

namespace Talvenor.Z_VS
{
	/// <summary>
	/// Binder for Z_VS
	/// </summary>
	public class Z_VSBinder
	{
		public Z_VSBinder()
		{
		}

		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://qhb9db48mtfti", typeof(UI_phb_button_04));
			UIObjectFactory.SetPackageItemExtension(UI_vs_main_sousuo.URL, typeof(UI_vs_main_sousuo));
			UIObjectFactory.SetPackageItemExtension("ui://qhb9db48qaxsg", typeof(UI_vs_main_duizhan));
			UIObjectFactory.SetPackageItemExtension("ui://qhb9db48qaxsh", typeof(UI_vs_main_jiesuan));
			UIObjectFactory.SetPackageItemExtension("ui://qhb9db48rp1hl", typeof(UI_new_yuchang));
		}
	}
}
