/*
 * Registers, for each Main package item listed, the C# class FairyGUI should build for it, so
 * later CreateObject calls and the child casts in the Main classes get the typed objects they
 * expect. BindAll has to run before any of these components are created. An item built before its
 * registration comes out as a plain GComponent or GButton, and the explicit casts in
 * CreateInstance and ConstructFromXML then throw InvalidCastException.
 */
using FairyGUI;

namespace Talvenor.Main
{
	/// <summary>
	/// Holds no state; all the work is in the static BindAll.
	/// </summary>
	public class MainBinder
	{
		public MainBinder()
		{
		}

		/// <summary>
		/// Makes 33 registrations, each pairing a class's own URL constant with that class's type.
		/// Order inside the list does not matter, but all of it must finish before a composite such
		/// as UI_People is built, because that composite's children (UI_Left, UI_Right,
		/// UI_People_parts and others) are typed by these same entries.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_qinmidu_01.URL, typeof(UI_qinmidu_01));
			UIObjectFactory.SetPackageItemExtension(UI_qinmidu.URL, typeof(UI_qinmidu));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_11.URL, typeof(UI_main_button_11));
			// Inside this namespace UI_plus resolves to Talvenor.Main.UI_plus, not the FishBox
			// class of the same name.
			UIObjectFactory.SetPackageItemExtension(UI_plus.URL, typeof(UI_plus));
			UIObjectFactory.SetPackageItemExtension(UI_black.URL, typeof(UI_black));
			UIObjectFactory.SetPackageItemExtension(UI_jineng.URL, typeof(UI_jineng));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_01.URL, typeof(UI_main_button_01));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_02.URL, typeof(UI_main_button_02));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_03.URL, typeof(UI_main_button_03));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_04.URL, typeof(UI_main_button_04));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_05.URL, typeof(UI_main_button_05));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_06.URL, typeof(UI_main_button_06));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_07.URL, typeof(UI_main_button_07));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_12.URL, typeof(UI_main_button_12));
			UIObjectFactory.SetPackageItemExtension(UI_ben_jiesuo.URL, typeof(UI_ben_jiesuo));
			UIObjectFactory.SetPackageItemExtension(UI_con_model.URL, typeof(UI_con_model));
			UIObjectFactory.SetPackageItemExtension(UI_level_item.URL, typeof(UI_level_item));
			UIObjectFactory.SetPackageItemExtension(UI_Level_maxItem.URL, typeof(UI_Level_maxItem));
			UIObjectFactory.SetPackageItemExtension(UI_People.URL, typeof(UI_People));
			UIObjectFactory.SetPackageItemExtension(UI_Chest_Title_02.URL, typeof(UI_Chest_Title_02));
			UIObjectFactory.SetPackageItemExtension(UI_Close.URL, typeof(UI_Close));
			UIObjectFactory.SetPackageItemExtension(UI_currency_02.URL, typeof(UI_currency_02));
			UIObjectFactory.SetPackageItemExtension(UI_Left.URL, typeof(UI_Left));
			UIObjectFactory.SetPackageItemExtension(UI_Right.URL, typeof(UI_Right));
			UIObjectFactory.SetPackageItemExtension(UI_People_Choice_01.URL, typeof(UI_People_Choice_01));
			UIObjectFactory.SetPackageItemExtension(UI_People_parts.URL, typeof(UI_People_parts));
			UIObjectFactory.SetPackageItemExtension(UI_People_Choice_02.URL, typeof(UI_People_Choice_02));
			UIObjectFactory.SetPackageItemExtension(UI_Up.URL, typeof(UI_Up));
			UIObjectFactory.SetPackageItemExtension(UI_black_1.URL, typeof(UI_black_1));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_08.URL, typeof(UI_main_button_08));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_09.URL, typeof(UI_main_button_09));
			UIObjectFactory.SetPackageItemExtension(UI_Motor_parts.URL, typeof(UI_Motor_parts));
			UIObjectFactory.SetPackageItemExtension(UI_main_button_10.URL, typeof(UI_main_button_10));
		}
	}
}
