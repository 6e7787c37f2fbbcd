/*
 * Registers the End package's custom component classes with FairyGUI. Each of the eight
 * SetPackageItemExtension calls maps one package-item URL to a UI_ type, so objects built from
 * that item become instances of that class. BindAll must run before any of these items are
 * created.
 */
using FairyGUI;


namespace Talvenor.End
{
	public class EndBinder
	{
		public static void BindAll()
		{
			// If BindAll has not run when an item is built, FairyGUI creates the plain base type
			// instead, and casting it to the UI_ class, as a CreateInstance method does, throws
			// InvalidCastException.
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp580", typeof(UI_End));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp583", typeof(UI_Main_Title));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp585", typeof(UI_Rank_icon));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp58l", typeof(UI_plus));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp58q", typeof(UI_Game_parts_04));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp58t", typeof(UI_Tick_01));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp58w", typeof(UI_G0));
			UIObjectFactory.SetPackageItemExtension("ui://tsxhh807wp58y", typeof(UI_Return));
		}
	}
}
