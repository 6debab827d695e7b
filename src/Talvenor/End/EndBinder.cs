/*
 * Maps the End package's item URLs to their wrapper classes with UIObjectFactory, so FairyGUI
 * instantiates these classes instead of plain component, button or progress bar objects when it
 * builds the items.
 */
using FairyGUI;

namespace Talvenor.End
{
    public class EndBinder
    {
        public EndBinder()
        {
        }

        /// <summary>
        /// Call before creating any End UI; otherwise the casts in the CreateInstance methods and
        /// in UI_End.ConstructFromXML throw InvalidCastException.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_End.URL, typeof(UI_End));
            UIObjectFactory.SetPackageItemExtension(UI_Main_Title.URL, typeof(UI_Main_Title));
            UIObjectFactory.SetPackageItemExtension(UI_Rank_icon.URL, typeof(UI_Rank_icon));
            UIObjectFactory.SetPackageItemExtension(UI_plus.URL, typeof(UI_plus));
            UIObjectFactory.SetPackageItemExtension(UI_Game_parts_04.URL, typeof(UI_Game_parts_04));
            UIObjectFactory.SetPackageItemExtension(UI_Tick_01.URL, typeof(UI_Tick_01));
            UIObjectFactory.SetPackageItemExtension(UI_G0.URL, typeof(UI_G0));
            UIObjectFactory.SetPackageItemExtension(UI_Return.URL, typeof(UI_Return));
        }
    }
}
