/*
 * Registers FishBox package items with FairyGUI's object factory. Creating one of these items,
 * directly or as a child of another component, then yields the matching class in this namespace,
 * whose ConstructFromXML fills its typed fields. BindAll must run before any such item is created;
 * an object built earlier stays a plain component, and casting it to these classes fails. Some
 * entries pass a class's URL constant and others a literal URL string, and each entry maps one
 * package item to one type.
 */
using FairyGUI;
using UnityEngine;

namespace Talvenor.FishBox
{
	public class FishBoxBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkn10ocj3h", typeof(UI_colock));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkn8ir531", typeof(UI_button_04));
			// The key comes from UI_button_02.URL, so this registration follows that constant if
			// it changes.
			UIObjectFactory.SetPackageItemExtension(UI_button_02.URL, typeof(UI_button_02));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkn8ir533", typeof(UI_button_03));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknam37j3v", typeof(UI_fish_box_01));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknam37j4j", typeof(UI_fish_box_02));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknfczyj4k", typeof(UI_fish_box_03));
			UIObjectFactory.SetPackageItemExtension(UI_Aquarium_01.URL, typeof(UI_Aquarium_01));
			UIObjectFactory.SetPackageItemExtension(UI_Chest_Title_01.URL, typeof(UI_Chest_Title_01));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkngdnw1i", typeof(UI_currency_01));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkngdnw1m", typeof(UI_plus));
			UIObjectFactory.SetPackageItemExtension(UI_Close.URL, typeof(UI_Close));
			// Inside this namespace, UI_Main_Title and UI_Rank_icon resolve to the FishBox
			// classes, not to the End classes that share those names.
			UIObjectFactory.SetPackageItemExtension(UI_Main_Title.URL, typeof(UI_Main_Title));
			UIObjectFactory.SetPackageItemExtension(UI_Rank_icon.URL, typeof(UI_Rank_icon));
			UIObjectFactory.SetPackageItemExtension(UI_Left.URL, typeof(UI_Left));
			UIObjectFactory.SetPackageItemExtension(UI_Right.URL, typeof(UI_Right));
			UIObjectFactory.SetPackageItemExtension(UI_Up.URL, typeof(UI_Up));
			UIObjectFactory.SetPackageItemExtension(UI_Open_03.URL, typeof(UI_Open_03));
			UIObjectFactory.SetPackageItemExtension(UI_Aquarium_02.URL, typeof(UI_Aquarium_02));
			UIObjectFactory.SetPackageItemExtension(UI_Aquarium_parts.URL, typeof(UI_Aquarium_parts));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknhi5ej4m", typeof(UI_con_clock));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknj4xb35", typeof(UI_per_fish));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknjbev38", typeof(UI_fish_prop));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknkut7j4l", typeof(UI_con_levelUpEff));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknpku22u", typeof(UI_dian_01));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknpku22v", typeof(UI_dian_02));
			UIObjectFactory.SetPackageItemExtension(UI_ProgressBar1.URL, typeof(UI_ProgressBar1));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrknqqwmj3j", typeof(UI_fish_time));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkns2ep39", typeof(UI_fish_tanchu));
			UIObjectFactory.SetPackageItemExtension(UI_button_01.URL, typeof(UI_button_01));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkns2ep3b", typeof(UI_fish_jiangli));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkns2ep3c", typeof(UI_fish_tanchu_1));
			UIObjectFactory.SetPackageItemExtension("ui://5oflkrkntxqa2z", typeof(UI_fish_box));
		}
	}
}
