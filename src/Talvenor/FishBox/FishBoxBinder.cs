using FairyGUI;

namespace Talvenor.FishBox
{
    /// <summary>
    /// Registers the fish-box package classes with the UI factory.
    /// </summary>
    public class FishBoxBinder
    {
        public FishBoxBinder()
        {
        }

        /// <summary>
        /// Must run before any FishBox item is created.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_con_clock.URL, typeof(UI_con_clock));
            UIObjectFactory.SetPackageItemExtension(UI_yugang_main.URL, typeof(UI_yugang_main));
            UIObjectFactory.SetPackageItemExtension(UI_yg_toolclip.URL, typeof(UI_yg_toolclip));
        }
    }
}
