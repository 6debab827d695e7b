/*
 * Registers the C# classes FairyGUI should instantiate for items of the Z_Jiaoxue package. BindAll
 * maps each package item URL to a class through UIObjectFactory, so later UIPackage.CreateObject
 * calls and nested children come out as typed components whose ConstructFromXML overrides then
 * run. It has to run before any of these components is created, since an unbound item is built as
 * its base FairyGUI type and the typed casts in CreateInstance and in parents' ConstructFromXML
 * throw.
 */
using FairyGUI;

namespace Talvenor.Z_Jiaoxue
{
	public class Z_JiaoxueBinder
	{
		public Z_JiaoxueBinder()
		{
		}

		public static void BindAll()
		{
			// This entry and most of the ones below pass a literal URL, so the string must match
			// the item's URL exactly or that item falls back to its base type.
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbf7uvn", typeof(UI_con_next));
			// Uses the class's own constant, so this entry follows whatever value
			// UI_jiaoxue_z_paiwei.URL holds.
			UIObjectFactory.SetPackageItemExtension(UI_jiaoxue_z_paiwei.URL, typeof(UI_jiaoxue_z_paiwei));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbgde513", typeof(UI_jiaoxue_z_Mlevel_04));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbhzci10", typeof(UI_jiaoxue_z_Mlevel_03));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbhzci11", typeof(UI_jiaoxue_z_Mlevel_03_1));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbhzcix", typeof(UI_jiaoxue_z_jianzao));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbhzciy", typeof(UI_jiaoxue_z_Mlevel_01));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbhzciz", typeof(UI_jiaoxue_z_Mlevel_02));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4c", typeof(UI_Jiaoxue_02));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4d", typeof(UI_Jiaoxue_03));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4f", typeof(UI_Jiaoxue_04));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4g", typeof(UI_Jiaoxue_05));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4h", typeof(UI_Jiaoxue_06));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4i", typeof(UI_Jiaoxue_07));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4j", typeof(UI_Jiaoxue_08));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4k", typeof(UI_Jiaoxue_09));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4l", typeof(UI_Jiaoxue_10));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gblhk4m", typeof(UI_Jiaoxue_11));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbm3la8", typeof(UI_Jiaoxue_main));
			// UI_jiaoxue_z_paiwei casts its children to UI_Jiaoxue_talk and UI_Jiaoxue_shou, so it
			// needs these two entries.
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbm3la9", typeof(UI_Jiaoxue_talk));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbm3laa", typeof(UI_Jiaoxue_shou));
			UIObjectFactory.SetPackageItemExtension("ui://0nuoy9gbrfdxb", typeof(UI_Jiaoxue_01));
		}
	}
}
