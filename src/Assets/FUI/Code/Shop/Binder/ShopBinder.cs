/*
 * Registers the Shop package's component classes with FairyGUI. Each of the forty-six calls maps
 * one resource URL to a class through UIObjectFactory.SetPackageItemExtension. Later creation of
 * that resource, whether direct or as a child inside another component, then yields an instance of
 * the class and runs its ConstructFromXML. BindAll only fills the factory's table and creates no
 * objects. It must run before any Shop component is created; otherwise those objects come out as
 * plain base types, and the casts in their CreateInstance and ConstructFromXML methods throw.
 */
using FairyGUI;

namespace Talvenor.Shop
{
	public class ShopBinder
	{
		/// <summary>
		/// The constructor does nothing; all the work is in the static BindAll, which callers
		/// invoke without an instance.
		/// </summary>
		public ShopBinder()
		{
		}

		/// <summary>
		/// Every URL registered below is different, so the order of these calls has no effect on
		/// the result.
		/// </summary>
		public static void BindAll()
		{
			// Each URL must match the resource id in the published package exactly. On a mismatch,
			// that resource is still built as a plain GComponent.
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliic64w1f", typeof(UI_shop_gxhd));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliifwh93j", typeof(UI_shop_banner_main));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliifwh93k", typeof(UI_shop_button_new3));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliigdnwg", typeof(UI_Shop));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliigdnwi", typeof(UI_Shop_usually));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliigdnwl", typeof(UI_Chest_Title_01));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliigdnwn", typeof(UI_currency_01));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliigdnwr", typeof(UI_plus));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliigdnwt", typeof(UI_Close));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiigrk1r", typeof(UI_shop_ban));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiigrk1s", typeof(UI_Libao_main));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliija4b1i", typeof(UI_shop_ban_03_3));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliijbev12", typeof(UI_shop_button));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliik1qi1e", typeof(UI_shop_libao));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliik3bg1k", typeof(UI_Open_05));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliik3bg1l", typeof(UI_Open_07));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliik3bg1m", typeof(UI_Recharge_main));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliilrj036", typeof(UI_shop_ban_new_1));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliilrj037", typeof(UI_shop_ban_new));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3q", typeof(UI_shop_ban_shiwan_01));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3r", typeof(UI_shop_button_new4));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3s", typeof(UI_shop_shiwan_01main));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3t", typeof(UI_shop_ban_shiwan_022));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3u", typeof(UI_shop_button_shiwan));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3v", typeof(UI_shop_ban_shiwan_03));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3w", typeof(UI_shop_button_new_2));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3x", typeof(UI_shop_button_new_3));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3y", typeof(UI_shop_button_new_4));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav3z", typeof(UI_shop_button_new_5));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav40", typeof(UI_shop_button_new_6));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav41", typeof(UI_shop_button_new_7));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav44", typeof(UI_Box_open_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliimbav48", typeof(UI_shop_shiwan_02main));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiolxn39", typeof(UI_shop_button_new));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiolxn3a", typeof(UI_shop_button_new_1));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiq5pk1a", typeof(UI_shop_ban_01_1));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiq5pk1b", typeof(UI_shop_ban_02_2));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiq5pk1c", typeof(UI_shop_ban_01));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiq5pk1d", typeof(UI_shop_ban_02));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliisd7j3e", typeof(UI_con_threeGift));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliitm052r", typeof(UI_shop_ban_00));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliitm052s", typeof(UI_Libao_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiu4vh4b", typeof(UI_con_renZheAdv));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiu4vh4c", typeof(UI_Renzhe));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiv1av3b", typeof(UI_shop_ban_new2_1));
			UIObjectFactory.SetPackageItemExtension("ui://5g8lhliiv1av3d", typeof(UI_shop_button_new2));
		}
	}
}
