/*
 * Maps each Z_VS package item URL to its wrapper class through UIObjectFactory, using the classes'
 * URL constants. BindAll must run before those components are created for their CreateInstance
 * casts to succeed.
 */
using FairyGUI;

namespace Talvenor.Z_VS
{
	public class Z_VSBinder
	{
		public Z_VSBinder()
		{
		}

		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_phb_button_04.URL, typeof(UI_phb_button_04));
			UIObjectFactory.SetPackageItemExtension(UI_vs_main_sousuo.URL, typeof(UI_vs_main_sousuo));
			UIObjectFactory.SetPackageItemExtension(UI_vs_main_duizhan.URL, typeof(UI_vs_main_duizhan));
			UIObjectFactory.SetPackageItemExtension(UI_vs_main_jiesuan.URL, typeof(UI_vs_main_jiesuan));
			UIObjectFactory.SetPackageItemExtension(UI_new_yuchang.URL, typeof(UI_new_yuchang));
		}
	}
}
