/*
 * Registers the Box package's component classes with FairyGUI's UIObjectFactory, so that objects
 * created from those package items are instances of the matching C# types. BindAll must run before
 * any of these items is created, for example through UI_Chest.CreateInstance. Otherwise
 * CreateObject yields the default FairyGUI class and the cast in CreateInstance throws. Because
 * the mapping is keyed by resource URL, it also applies to items nested inside other components.
 */
using FairyGUI;

namespace Talvenor.Box
{
    public class BoxBinder
    {
        /// <summary>
        /// The class holds no state. All registration happens in the static BindAll, so no instance
        /// is needed.
        /// </summary>
        public BoxBinder()
        {
        }

        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Chest.URL, typeof(UI_Chest));
            UIObjectFactory.SetPackageItemExtension(UI_Chest_Title_01.URL, typeof(UI_Chest_Title_01));
            // Some entries pass the URL as a literal rather than a class's URL constant. Either
            // way, the string must equal the item's URL in the loaded package for the mapping to
            // take effect.
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2q", typeof(UI_currency_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw2u", typeof(UI_plus));
            UIObjectFactory.SetPackageItemExtension(UI_Close.URL, typeof(UI_Close));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw31", typeof(UI_Open_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw33", typeof(UI_Task_01));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw36", typeof(UI_Open_02));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3a", typeof(UI_Task_02));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3d", typeof(UI_Diamonds));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3e", typeof(UI_Open_03));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhgdnw3g", typeof(UI_Open_04));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhmi0y4n", typeof(UI_Open_07));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhnl9u4r", typeof(UI_Open_10));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhnl9u4s", typeof(UI_Open_11));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bholxn4w", typeof(UI_Open_06_1));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhpc9i4l", typeof(UI_Open_05));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhpntp4p", typeof(UI_Open_08));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhpntp4q", typeof(UI_Open_09));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bhq5pk4m", typeof(UI_Open_06));
            UIObjectFactory.SetPackageItemExtension(UI_Box_open.URL, typeof(UI_Box_open));
            UIObjectFactory.SetPackageItemExtension(UI_Box_ban.URL, typeof(UI_Box_ban));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bht7ec3x", typeof(UI_box_big));
            UIObjectFactory.SetPackageItemExtension("ui://59avd4bht7ec3y", typeof(UI_box_small));
        }
    }
}
