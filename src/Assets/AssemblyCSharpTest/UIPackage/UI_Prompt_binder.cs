/*
 * Registers a custom C# class for each component of the Prompt UI package, so FairyGUI builds
 * these classes instead of its plain base types. Each registration pairs a class's URL constant
 * with the class itself. When the package later creates an item with that URL, it instantiates the
 * registered class and then calls its ConstructFromXML, which fills the typed child fields. This
 * holds whether the item is created top-level through CreateInstance or as a child inside another
 * component. BindAll therefore has to run before any Prompt object is created, or the typed casts
 * in CreateInstance and ConstructFromXML throw.
 */
using FairyGUI;

namespace Talvenor.Prompt
{
	public class PromptBinder
	{
		public PromptBinder(){}
		
		/// <summary>
		/// BindAll only fills FairyGUI's URL-to-type table and creates nothing; it is static, so no
		/// PromptBinder instance is needed. The order of the calls does not matter, because the
		/// table is read only when objects are built: UI_Fish_up_1 is registered last, yet it is a
		/// child type of UI_Aquariu_Eject_01_1, which is registered earlier. Components created
		/// before this call remain plain GComponent or GButton objects, because a C# object cannot
		/// change its type after construction.
		/// </summary>
		public static void BindAll()
		{
			// Using the class's own URL constant as the key keeps key and type paired. If a
			// class's line were removed here, every cast to that class would throw
			// InvalidCastException once its item is created.
			UIObjectFactory.SetPackageItemExtension(UI_Prompt_tanchu_ban_1.URL, typeof(UI_Prompt_tanchu_ban_1));
			UIObjectFactory.SetPackageItemExtension(UI_Open_06.URL, typeof(UI_Open_06));
			UIObjectFactory.SetPackageItemExtension(UI_Open_07.URL, typeof(UI_Open_07));
			UIObjectFactory.SetPackageItemExtension(UI_Box_toolclip_main.URL, typeof(UI_Box_toolclip_main));
			UIObjectFactory.SetPackageItemExtension(UI_Prompt_tanchu_ban.URL, typeof(UI_Prompt_tanchu_ban));
			UIObjectFactory.SetPackageItemExtension(UI_con_fishPrice.URL, typeof(UI_con_fishPrice));
			UIObjectFactory.SetPackageItemExtension(UI_Rank.URL, typeof(UI_Rank));
			UIObjectFactory.SetPackageItemExtension(UI_blackback.URL, typeof(UI_blackback));
			UIObjectFactory.SetPackageItemExtension(UI_Tick_01.URL, typeof(UI_Tick_01));
			UIObjectFactory.SetPackageItemExtension(UI_helpme.URL, typeof(UI_helpme));
			UIObjectFactory.SetPackageItemExtension(UI_Game_parts_02.URL, typeof(UI_Game_parts_02));
			UIObjectFactory.SetPackageItemExtension(UI_Help_parts.URL, typeof(UI_Help_parts));
			UIObjectFactory.SetPackageItemExtension(UI_Lack.URL, typeof(UI_Lack));
			UIObjectFactory.SetPackageItemExtension(UI_Open_01.URL, typeof(UI_Open_01));
			UIObjectFactory.SetPackageItemExtension(UI_Rank_parts.URL, typeof(UI_Rank_parts));
			UIObjectFactory.SetPackageItemExtension(UI_Close.URL, typeof(UI_Close));
			UIObjectFactory.SetPackageItemExtension(UI_Set.URL, typeof(UI_Set));
			UIObjectFactory.SetPackageItemExtension(UI_Tick_02.URL, typeof(UI_Tick_02));
			UIObjectFactory.SetPackageItemExtension(UI_Aquariu_Eject_01.URL, typeof(UI_Aquariu_Eject_01));
			UIObjectFactory.SetPackageItemExtension(UI_Up.URL, typeof(UI_Up));
			UIObjectFactory.SetPackageItemExtension(UI_Fish_up.URL, typeof(UI_Fish_up));
			UIObjectFactory.SetPackageItemExtension(UI_Aquariu_Eject_02.URL, typeof(UI_Aquariu_Eject_02));
			UIObjectFactory.SetPackageItemExtension(UI_Open_02.URL, typeof(UI_Open_02));
			UIObjectFactory.SetPackageItemExtension(UI_Task_Eject.URL, typeof(UI_Task_Eject));
			UIObjectFactory.SetPackageItemExtension(UI_Game_parts_04.URL, typeof(UI_Game_parts_04));
			UIObjectFactory.SetPackageItemExtension(UI_Jiangli_ban.URL, typeof(UI_Jiangli_ban));
			// UI_black has to be registered because UI_Aquariu_Eject_01, UI_Aquariu_Eject_02,
			// UI_Box_open_main and UI_Box_toolclip_main all cast one of their children to it.
			UIObjectFactory.SetPackageItemExtension(UI_black.URL, typeof(UI_black));
			UIObjectFactory.SetPackageItemExtension(UI_Aquariu_Eject_01_1.URL, typeof(UI_Aquariu_Eject_01_1));
			UIObjectFactory.SetPackageItemExtension(UI_Aquariu_Eject_02_1.URL, typeof(UI_Aquariu_Eject_02_1));
			UIObjectFactory.SetPackageItemExtension(UI_Box_open_main_1.URL, typeof(UI_Box_open_main_1));
			UIObjectFactory.SetPackageItemExtension(UI_helpme_1.URL, typeof(UI_helpme_1));
			UIObjectFactory.SetPackageItemExtension(UI_Lack_1.URL, typeof(UI_Lack_1));
			UIObjectFactory.SetPackageItemExtension(UI_Prompt_main_1.URL, typeof(UI_Prompt_main_1));
			UIObjectFactory.SetPackageItemExtension(UI_Rank_1.URL, typeof(UI_Rank_1));
			UIObjectFactory.SetPackageItemExtension(UI_Set_1.URL, typeof(UI_Set_1));
			UIObjectFactory.SetPackageItemExtension(UI_Task_Eject_1.URL, typeof(UI_Task_Eject_1));
			UIObjectFactory.SetPackageItemExtension(UI_Main_10_1.URL, typeof(UI_Main_10_1));
			UIObjectFactory.SetPackageItemExtension(UI_Task_Eject_2.URL, typeof(UI_Task_Eject_2));
			UIObjectFactory.SetPackageItemExtension(UI_Prompt_main.URL, typeof(UI_Prompt_main));
			UIObjectFactory.SetPackageItemExtension(UI_Open_03.URL, typeof(UI_Open_03));
			UIObjectFactory.SetPackageItemExtension(UI_Open_05.URL, typeof(UI_Open_05));
			UIObjectFactory.SetPackageItemExtension(UI_Box_toolclip_main_1.URL, typeof(UI_Box_toolclip_main_1));
			UIObjectFactory.SetPackageItemExtension(UI_yc_main_siyang.URL, typeof(UI_yc_main_siyang));
			UIObjectFactory.SetPackageItemExtension(UI_yc_siyang.URL, typeof(UI_yc_siyang));
			UIObjectFactory.SetPackageItemExtension(UI_Open_04.URL, typeof(UI_Open_04));
			UIObjectFactory.SetPackageItemExtension(UI_talk_help_1.URL, typeof(UI_talk_help_1));
			UIObjectFactory.SetPackageItemExtension(UI_talk_help_2.URL, typeof(UI_talk_help_2));
			UIObjectFactory.SetPackageItemExtension(UI_talk_help.URL, typeof(UI_talk_help));
			UIObjectFactory.SetPackageItemExtension(UI_Fish_up_2.URL, typeof(UI_Fish_up_2));
			UIObjectFactory.SetPackageItemExtension(UI_wupin.URL, typeof(UI_wupin));
			UIObjectFactory.SetPackageItemExtension(UI_Open_08.URL, typeof(UI_Open_08));
			UIObjectFactory.SetPackageItemExtension(UI_Box_open_main.URL, typeof(UI_Box_open_main));
			UIObjectFactory.SetPackageItemExtension(UI_Help_parts02.URL, typeof(UI_Help_parts02));
			UIObjectFactory.SetPackageItemExtension(UI_level_item.URL, typeof(UI_level_item));
			UIObjectFactory.SetPackageItemExtension(UI_Level_maxItem.URL, typeof(UI_Level_maxItem));
			UIObjectFactory.SetPackageItemExtension(UI_Photo.URL, typeof(UI_Photo));
			UIObjectFactory.SetPackageItemExtension(UI_Photo_1.URL, typeof(UI_Photo_1));
			UIObjectFactory.SetPackageItemExtension(UI_Libao_tanchu_ban_1.URL, typeof(UI_Libao_tanchu_ban_1));
			UIObjectFactory.SetPackageItemExtension(UI_Libao_tanchu_ban.URL, typeof(UI_Libao_tanchu_ban));
			UIObjectFactory.SetPackageItemExtension(UI_Task_Eject_new.URL, typeof(UI_Task_Eject_new));
			UIObjectFactory.SetPackageItemExtension(UI_Fish_up_1.URL, typeof(UI_Fish_up_1));
		}
	}
}
