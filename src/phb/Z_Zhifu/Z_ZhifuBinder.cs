/*
 * Maps each of the four Z_Zhifu items to its wrapper class through the URL constants. Call BindAll
 * before creating any of them so the factory builds these subclasses.
 */
using FairyGUI;

namespace Talvenor.Z_Zhifu
{
	/// <summary>
	/// Binder for Z_Zhifu
	/// </summary>
	public class Z_ZhifuBinder
	{
		public Z_ZhifuBinder()
		{
		}

		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_Zhifu_main.URL, typeof(UI_Zhifu_main));
			UIObjectFactory.SetPackageItemExtension(UI_common_weixin.URL, typeof(UI_common_weixin));
			UIObjectFactory.SetPackageItemExtension(UI_common_zhifubao.URL, typeof(UI_common_zhifubao));
			UIObjectFactory.SetPackageItemExtension(UI_Zhifu_main_1.URL, typeof(UI_Zhifu_main_1));
		}
	}
}
