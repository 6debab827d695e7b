using FairyGUI;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Registers the prompt package classes with the UI factory.
    /// </summary>
    public class PromptBinder
    {
        public PromptBinder()
        {
        }

        /// <summary>
        /// Must run before any Prompt item is created.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_wupin.URL, typeof(UI_wupin));
            UIObjectFactory.SetPackageItemExtension(UI_Jiangli_ban.URL, typeof(UI_Jiangli_ban));
            UIObjectFactory.SetPackageItemExtension(UI_tishi_main.URL, typeof(UI_tishi_main));
            UIObjectFactory.SetPackageItemExtension(UI_huode_main.URL, typeof(UI_huode_main));
            UIObjectFactory.SetPackageItemExtension(UI_huode_ban.URL, typeof(UI_huode_ban));
            UIObjectFactory.SetPackageItemExtension(UI_renwu_main.URL, typeof(UI_renwu_main));
        }
    }
}
