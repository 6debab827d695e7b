/*
 * Records, for each ranked-mode item URL, the class FairyGUI should build for it. This is what
 * lets the CreateInstance methods and the nested GetChild casts in the Z_phb classes get typed
 * objects. Objects made before BindAll runs keep their base FairyGUI type, and casting them to
 * these classes throws.
 */
using FairyGUI;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Registers every ranked-mode package class with the UI factory.
    /// </summary>
    public class Z_phbBinder
    {
        /// <summary>
        /// The instance constructor does nothing; all the work is in the static BindAll, so no
        /// instance is needed.
        /// </summary>
        public Z_phbBinder()
        {
        }

        /// <summary>
        /// Must run before any Z_phb item is created.
        /// </summary>
        public static void BindAll()
        {
            // Each call maps one item URL to a class. The calls can run in any order because each
            // only records a mapping.
            UIObjectFactory.SetPackageItemExtension(UI_con_rankRole.URL, typeof(UI_con_rankRole));
            UIObjectFactory.SetPackageItemExtension(UI_con_stars.URL, typeof(UI_con_stars));
            UIObjectFactory.SetPackageItemExtension(UI_phb_ban_00.URL, typeof(UI_phb_ban_00));
            UIObjectFactory.SetPackageItemExtension(UI_phb_ban_00_1.URL, typeof(UI_phb_ban_00_1));
            UIObjectFactory.SetPackageItemExtension(UI_phb_ban_01.URL, typeof(UI_phb_ban_01));
            UIObjectFactory.SetPackageItemExtension(UI_phb_ban_02.URL, typeof(UI_phb_ban_02));
            UIObjectFactory.SetPackageItemExtension(UI_phb_button_01.URL, typeof(UI_phb_button_01));
            UIObjectFactory.SetPackageItemExtension(UI_phb_button_06.URL, typeof(UI_phb_button_06));
            UIObjectFactory.SetPackageItemExtension(UI_phb_guize_1.URL, typeof(UI_phb_guize_1));
            UIObjectFactory.SetPackageItemExtension(UI_phb_main.URL, typeof(UI_phb_main));
            UIObjectFactory.SetPackageItemExtension(UI_phb_main_1.URL, typeof(UI_phb_main_1));
            // With UI_phb_stars registered, the stars nested in con_stars are built as that class,
            // so the casts in UI_con_stars hold.
            UIObjectFactory.SetPackageItemExtension(UI_phb_stars.URL, typeof(UI_phb_stars));
            UIObjectFactory.SetPackageItemExtension(UI_phb_flystar.URL, typeof(UI_phb_flystar));
        }
    }
}
