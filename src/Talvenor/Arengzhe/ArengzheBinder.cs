/*
 * Ties each Arengzhe package item URL to its C# subclass in FairyGUI's global UIObjectFactory, so
 * that UIPackage.CreateObject and nested children built from package data come out as these typed
 * classes rather than plain GButton or GComponent. BindAll has to run once before those items are
 * created, because the casts inside the CreateInstance methods below depend on it.
 */
using FairyGUI;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Registers every adventure-map package class with the UI factory.
    /// </summary>
    public class ArengzheBinder
    {
        public ArengzheBinder()
        {
        }

        /// <summary>
        /// Must run before any Arengzhe item is created.
        /// </summary>
        public static void BindAll()
        {
            // Each key is read from the subclass's own URL constant, so the registered key cannot
            // drift from the one the class declares. The calls are independent, so their order
            // does not matter.
            UIObjectFactory.SetPackageItemExtension(UI_button_close.URL, typeof(UI_button_close));
            UIObjectFactory.SetPackageItemExtension(UI_button_jia.URL, typeof(UI_button_jia));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_big_stars.URL, typeof(UI_renzhe_big_stars));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_black.URL, typeof(UI_renzhe_black));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_button_dian.URL, typeof(UI_renzhe_button_dian));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_button_start.URL, typeof(UI_renzhe_button_start));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_gk_ban.URL, typeof(UI_renzhe_gk_ban));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_gk_dian.URL, typeof(UI_renzhe_gk_dian));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_jiangli.URL, typeof(UI_renzhe_jiangli));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_main.URL, typeof(UI_renzhe_main));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_main_tc.URL, typeof(UI_renzhe_main_tc));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_main_tc_1.URL, typeof(UI_renzhe_main_tc_1));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_over.URL, typeof(UI_renzhe_over));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_stars.URL, typeof(UI_renzhe_stars));
            UIObjectFactory.SetPackageItemExtension(UI_renzhe_up.URL, typeof(UI_renzhe_up));
        }
    }
}
