/*
 * Registers each generated Z_Jiaoxue class with FairyGUI, so that when the package builds an item
 * it creates the matching typed subclass, whose ConstructFromXML then binds its fields. BindAll
 * must run before any of these items is created, including through CreateInstance. Otherwise the
 * package yields plain GComponent objects and the typed casts in the wrappers throw.
 */
namespace Talvenor.Z_Jiaoxue
{
	public class Z_JiaoxueBinder
	{
		/// <summary>
		/// Every call maps a distinct URL to one type, so the order of the calls does not matter;
		/// only their timing relative to item creation does.
		/// </summary>
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_con_next.URL, typeof(Talvenor.Z_Jiaoxue.UI_con_next));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_paiwei.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_paiwei));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_04.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_04));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_03.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_03));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_03_1.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_03_1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_jianzao.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_jianzao));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_01.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_01));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_02.URL, typeof(Talvenor.Z_Jiaoxue.UI_jiaoxue_z_Mlevel_02));
			// The numbered UI_Jiaoxue_ panels are registered by literal URL strings rather than a
			// URL constant. These strings must stay identical to the package item ids for the
			// mapping to take effect.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4c", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_02));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4d", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_03));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4f", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_04));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4g", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_05));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4h", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_06));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4i", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_07));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4j", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_08));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4k", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_09));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4l", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_10));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4m", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_11));
			// UI_Jiaoxue_talk and UI_Jiaoxue_shou must be registered too, because UI_Jiaoxue_main
			// and the jiaoxue_z_ panels cast their children to these types.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_Jiaoxue_main.URL, typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_main));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk.URL, typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_talk));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou.URL, typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_shou));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbrfdxb", typeof(Talvenor.Z_Jiaoxue.UI_Jiaoxue_01));
		}
	}
}
